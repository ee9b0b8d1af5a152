using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The drone shop's screen: unlocks drones and shows the gems.
/// </summary>
public class LSS_Script : MonoBehaviour
{
    public Text GemsText;

    public void UnlockAllDrones()
    {
        // unlockAllDrones on this object holds the unlock of each drone.
        SendMessage("Unlock2ndDrone");
        SendMessage("Unlock3rdDrone");
    }

    public void UpdateGems()
    {
        GemsText.text = PlayerPrefs.GetInt("Gems", 0).ToString();
    }
}
