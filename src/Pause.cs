/*
 * Pauses by slowing time almost to a stop and setting the drone's IsOnGround, which halts its
 * lift, forward force and tilt steering; resume reverses both.
 */
using UnityEngine;

public class Pause : MonoBehaviour
{
    public GameObject pauseDialogue;
    public GameObject Drone;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void PauseButtonClicked()
    { 
        Time.timeScale = 0.000001f;
        pauseDialogue.SetActive(true);
        Drone.GetComponent<accelerometer>().IsOnGround = true;
    }
    public void ResumeButtonClicked()
    {
        pauseDialogue.SetActive(false);
        Time.timeScale = 1;
        Drone.GetComponent<accelerometer>().IsOnGround = false;
    }
}
