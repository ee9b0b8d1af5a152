/*
 * On level failure, Start hides the timer, flags game over and stops the music and siren. Main
 * menu routes through the Loading scene, while restart hands off to the spawn script's startGame.
 */
using UnityEngine;

public class GameFailScript : MonoBehaviour
{

    public GameObject timer;
    public AudioSource GPMusic;
    public AudioSource Siren;
    public AudioSource buttonClick;
    public Transform audioCar;
    public spawnScript script;


    void Start()
    {
        timer.SetActive(false);
        GameConstants.isGameOver = true;
        GPMusic.Stop();
        Siren.Stop();
    }

    void ShowAdsAfterTime()
    {


    }

    public void MainMenuButtonClick()
    {
        buttonClick.Play();	

        Time.timeScale = 1.0f;

        GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
        // Checkpoint is reset to 0 here, as GameCompleteScript also does, only when leaving for
        // the main menu.
        PlayerPrefs.SetInt("Checkpoint", 0);

        PlayerPrefs.SetString("NextScene", "MainMenu");
        Application.LoadLevel("Loading");
    }

    public void RestartButtonClick()
    {
        buttonClick.Play();
        script.startGame();
        


    }

    void OnApplicationQuit()
    {
        Debug.Log("   *****   Unity3D :     OnApplicationQuit()    called");
    }
}
