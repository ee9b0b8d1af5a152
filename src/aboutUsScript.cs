/*
 * Button handlers for an about-us dialogue. The OK handler plays a click sound and hides the
 * dialogue. Each other handler opens a fixed web or store page with Application.OpenURL, which
 * hands the address to the platform.
 */
using UnityEngine;

public class aboutUsScript : MonoBehaviour {

    public GameObject[] otherDilogues;
    public GameObject AboutUsDialogue;
    public AudioSource ButtonClick;

    /// <summary>
    /// Hooked to the dialogue's OK button. SetActive(false) only hides the dialogue, so other code
    /// must set it active again to reopen it.
    /// </summary>
    public void okFromAboutUsClicked()
    {
		// ButtonClick and AboutUsDialogue must be assigned in the Inspector, or these calls throw.
		ButtonClick.Play();
        AboutUsDialogue.SetActive(false);
    }
    public void facebookButtonClicked()
    {
        Application.OpenURL("https://www.facebook.com/examplegamestudio");
    }
    public void youtubeButtonClicked()
    {
        Application.OpenURL("https://www.youtube.com/user/examplegamechannel");
    }
    public void moreButtonClicked()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Game+Studio&hl=en");
    }
    public void CargoTruck()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cargo.truck.extreme.hill.driving");
        Debug.Log("cargo clicked");
    }
	
	
	public void TempleHorse()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.temple.horse.run");
        Debug.Log("cargo clicked");
    }
	
	public void ArmyCargoTruckTransport()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.army.cargo.truck.transport");
	}
	
	public void DroneFlyingSimulator()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.skywar.airforcefighter");
	}
}
