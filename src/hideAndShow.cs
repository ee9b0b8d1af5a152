/*
 * Shows one of three dog models based on the saved SelectedDog value. Three seconds later it turns
 * on realCar's renderer and deactivates this object.
 */
using UnityEngine;

public class hideAndShow : MonoBehaviour {
	public GameObject realCar;
	public GameObject dog1;
	public GameObject dog2;
	public GameObject dog3;
	// Use this for initialization
	void Start () {
		int dogNum = PlayerPrefs.GetInt (@"SelectedDog", 1);
		if (dogNum == 1) {
			dog1.SetActive (true);
			dog2.SetActive (false);
			dog3.SetActive (false);		
		} else if (dogNum == 2) {
			dog1.SetActive (false);
			dog2.SetActive (true);
			dog3.SetActive (false);		
		} else {
			dog1.SetActive (false);
			dog2.SetActive (false);
			dog3.SetActive (true);
		}
		// Invoke looks up hideAndShowIt by name, so renaming that method silently stops the
		// delayed call.
		Invoke(@"hideAndShowIt",3.0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void hideAndShowIt()
	{
		realCar.GetComponent<MeshRenderer> ().enabled = true;
		gameObject.SetActive (false);
	}
}
