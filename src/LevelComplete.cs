using UnityEngine;
using UnityEngine.UI;

public class LevelComplete : MonoBehaviour
{
    public GameObject Drone;
    public GameObject gameplaySounds;
    public AudioSource completeSound;
    public bool isFailed;
    public Text TotalTime;
    public Text BestTime;
    public GameObject CompleteDialogue;
    static int adCountLevelEnd;

    // Start is called before the first frame update
    void Start()
    {
        isFailed = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void LevelCompleted()
    {   
        // LevelFail sets isFailed, so completing after a crash does nothing.
        if(isFailed == false)
        {
            Invoke("ShowLevelComplete",1f);
        }
        
    }

    private void ShowLevelComplete()
    {
        // Every completion adds 12 gems; the next level is unlocked only when it is not yet.
        if (PlayerPrefs.GetInt("CurrentLevel", 1) + 1 > PlayerPrefs.GetInt("UnlockedLevels", 1))
        {
            PlayerPrefs.SetInt("UnlockedLevels", PlayerPrefs.GetInt("UnlockedLevels", 1) + 1);
        }
        PlayerPrefs.SetInt("Gems", PlayerPrefs.GetInt("Gems", 0) + 12);
        CompleteDialogue.SetActive(true);
        gameplaySounds.SetActive(false);
        completeSound.Play();
        GetComponent<stopWatch>().StopStopWatch();
        TotalTime.text =(Mathf.RoundToInt(GetComponent<stopWatch>().GetTotalTime())).ToString(); 
        // Stops a later LevelFailed from showing the fail dialog.
        GetComponent<LevelFail>().isCompleted = true;

        // The key is "BestTime" plus the level number, e.g. BestTime3, and the value is 90 when
        // none is stored.
        BestTime.text = PlayerPrefs.GetInt("BestTime" + PlayerPrefs.GetInt("CurrentLevel", 1), 90).ToString();
        Drone.GetComponent<accelerometer>().IsOnGround = true;
        Drone.GetComponent<accelerometer>().movingSpeed = 0;
        // The counter is static, so it spans reloads of this component: the 1st, 3rd and 5th
        // completions show an ad, at once, as the time scale set below would stall an Invoke.
        if(adCountLevelEnd%2 == 0)
        {
            Ads();
        }
        adCountLevelEnd++;
        // A tiny time scale instead of 0 freezes play and stretches every scaled timer.
        Time.timeScale = 0.00001f;
    }

    void Ads()
    {
        SelteMex.AdService.ShowInterstitial();
    }

    public void LevelRestart()
    {
        // Restarts the level through the Loading scene, as GameCompleteScript.RestartButtonClick does.
        Time.timeScale = 1.0f;
        PlayerPrefs.SetString("NextScene", Application.loadedLevelName);
        Application.LoadLevel("Loading");
    }
}
