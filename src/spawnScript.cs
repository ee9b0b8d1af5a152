using UnityEngine;

public class spawnScript : MonoBehaviour {
	public GameObject level2Data;
	public GameObject level3Data;
	public bool restartAnimLevel;
	void Awake()
	{
		// This runs in Awake, so "Level" is stored before any Start reads it.
		PlayerPrefs.SetString (@"Level",GameConstants.level);
		// Cleared on every scene load.
		restartAnimLevel = false;
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void startGame()
	{
		Debug.Log (@"level active huwa");
	}
	void showAndHide()
	{}
	void Level1Function()
	{}
}
