/*
 * Handles level completion: Start hides the timer, flags game over, unlocks the next level, adds
 * 100 XP, clears the checkpoint, and mutes the music, the siren and each car audio child. The
 * buttons reset time scale to 1 and store the target scene under NextScene before loading the
 * Loading scene.
 */
using UnityEngine;

public class GameCompleteScript : MonoBehaviour {

    public GameObject timer;
    public AudioSource GPMusic;
    public AudioSource Siren;
    public Transform audioCar;

    void Start()
    {
        timer.SetActive(false);
        GameConstants.isGameOver = true;
        // Only levels below 10 can unlock the next one. With Selected Level 3 and Levels Unlocked
        // 3, 4 > 3, so the count becomes 4; replaying an older level unlocks nothing.
        if (PlayerPrefs.GetInt("Selected Level") < 10)
        {
            if (PlayerPrefs.GetInt("Selected Level") + 1 > PlayerPrefs.GetInt("Levels Unlocked"))
            {
                PlayerPrefs.SetInt("Levels Unlocked", PlayerPrefs.GetInt("Levels Unlocked", 1) + 1);
            }
        }
        PlayerPrefs.SetInt("XP", PlayerPrefs.GetInt("XP") + 100);
        PlayerPrefs.SetInt("Checkpoint", 0);
        GPMusic.Stop();
        Siren.Stop();
        foreach (Transform audio in audioCar)
        {
            audio.GetComponent<AudioSource>().enabled=false;
        }

    }

    public void NextButtonClick()
    {
        GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
        GameConstants.wasInGamePlay = true;
        Time.timeScale = 1.0f;
        // Both Selected Level and the static level string advance one step, so LevelN names the
        // next level; level 10 instead opens level selection directly.
        if (PlayerPrefs.GetInt("Selected Level") < 10)
        {

            PlayerPrefs.SetInt("Selected Level", PlayerPrefs.GetInt("Selected Level") + 1);
            GameConstants.changeLevel();
         
        }
        else
        {
            Application.LoadLevel("LevelSelectionScroll");
            return;
        }
        
        PlayerPrefs.SetString("NextScene", "Level" + PlayerPrefs.GetInt("Selected Level"));
        Application.LoadLevel("Loading");
        
    }

    public void MainMenuButtonClick()
    {
        Time.timeScale = 1.0f;
        GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();

        PlayerPrefs.SetString("NextScene", "MainMenu");
        Application.LoadLevel("Loading");
    }

    public void RestartButtonClick()
    {
        GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
        Time.timeScale = 1.0f;
       
        PlayerPrefs.SetString("NextScene", Application.loadedLevelName);
        Application.LoadLevel("Loading");
    }


    void OnApplicationQuit(){
        Debug.Log("   *****   Unity3D :     OnApplicationQuit()    called");
    }
}
