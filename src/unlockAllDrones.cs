using UnityEngine;


/// <summary>
/// Used to unlock all the drones after the user successful purchase of the product
/// </summary>
public class unlockAllDrones : MonoBehaviour, TorlaRa.IinAppPurchaseEvents, SelteMex.IuserInIcentivizedCallback {


	public GameObject UnlockAllDronesButton;
	public GameObject ButtonSound;
	public GameObject Drone2Lock;
	public GameObject Drone3Lock;
	public GameObject NotEnoughGems;

	public GameObject watchVideoButton;

	public GameObject inAppSheet;

	/// <summary>
	/// Handles a successful purchase of a product.
	/// </summary>
	/// <param name="Id">Product id</param>
	public void PurchaseSuccessful(string Id) {
		Debug.Log("PurchaseSuccessful => " + Id);
		// Exact, case-sensitive match. Other ids are only logged. A null Id throws here.
		if (Id.Equals ("com.elritro.rcgames.droneflying.unlockalldrones"))
		{
			UnlockAllDrones();
			Debug.Log("PurchaseSuccessful => UnlockAllDrones");
		}
	}

	public void UnlockAllDrones()
	{
		// LSS_Script must be on this GameObject, or GetComponent returns null and this call
		// throws.
		gameObject.GetComponent<LSS_Script>().UnlockAllDrones();
		UnlockAllDronesButton.SetActive(false);
	}

	/// <summary>
	/// Incentivizes user after completing a rewared Ad event
	/// </summary>
	public void incentivizeUsers() {
		Debug.Log("Rewarded 5 Gems");
		// A missing key reads as 0, so the first reward stores 5. Otherwise 12 becomes 17.
		PlayerPrefs.SetInt("Gems", PlayerPrefs.GetInt("Gems", 0) + 5); // add 5 gems
		// Writes prefs to disk now, so the reward survives a crash before quit.
		PlayerPrefs.Save();
		// Refreshes the shown gem count after the stored value changed.
		this.gameObject.GetComponent<LSS_Script>().UpdateGems();
	}

	public void okNotEnoughGemsClicked() {
		ButtonSound.GetComponent<AudioSource>().Play();
		NotEnoughGems.SetActive(false);
	}

	void Unlock2ndDrone()
    {
		// Overwrites the count with 2 rather than incrementing it.
		PlayerPrefs.SetInt("UnlockedDrones", 2);
		PlayerPrefs.SetInt("Drone2", 1);
		Drone2Lock.SetActive(false);
		gameObject.GetComponent<LSS_Script>().UpdateGems();
	}

	void Unlock3rdDrone()
	{
		PlayerPrefs.SetInt("UnlockedDrones", 3);
		PlayerPrefs.SetInt("Drone3", 1);
		Drone3Lock.SetActive(false);
		gameObject.GetComponent<LSS_Script>().UpdateGems();
	}


}
