/*
 * Shows the fail screen unless LevelComplete has already marked the level completed: it opens the
 * dialogue, mutes gameplay sounds, plays the fail sound, stops the stopwatch and grounds the
 * drone. It also sets LevelComplete's isFailed, so a later LevelCompleted call shows nothing.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelFail : MonoBehaviour
{
    public GameObject Drone;
    public GameObject gameplaySounds;
    public AudioSource FailSound;
    public bool isCompleted;
    public GameObject FailDialogue;
    static int adCountLevelEnd = 0;

    // Start is called before the first frame update
    void Start()
    {
        isCompleted = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void LevelFailed()
    {
        if (isCompleted == false)
        {
            FailDialogue.SetActive(true);
            gameplaySounds.SetActive(false);
            FailSound.Play();
            GetComponent<stopWatch>().StopStopWatch();
            GetComponent<LevelComplete>().isFailed = true;
            Drone.GetComponent<accelerometer>().IsOnGround = true;
            // The static counter outlives scene reloads, so the 1st, 3rd and 5th failures each
            // show an interstitial one second later.
            if (adCountLevelEnd % 2 == 0)
            {
                Invoke("Ads", 1f);
            }
            adCountLevelEnd++;
        }
    }

    void Ads()
    {
        SelteMex.AdService.ShowInterstitial();
    }
    
}
