using UnityEngine;

/// <summary>
/// Holds Inspector references to the player, two humans and a prisoner.
/// </summary>
public class isPlayerinRange : MonoBehaviour {

	public GameObject player;
	public GameObject human1;
	public GameObject human2;
	public GameObject prisoner;
	bool once=false;
	bool level8RunANim = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
