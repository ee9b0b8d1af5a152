using UnityEngine;

/// <summary>
/// Swaps the start camera for the follow camera once the level starts.
/// </summary>
public class camHandling : MonoBehaviour
{
    public GameObject startCam;
    public GameObject followCam;

    public void startCamSwitch()
    {
        startCam.SetActive(false);
        followCam.SetActive(true);
    }
}
