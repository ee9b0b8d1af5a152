using UnityEngine;

public class reachedDest : MonoBehaviour {

	public GameplayScript GPScript;
	public Controller3DExample controllerScript;
	bool isEnter;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter(Collider other)
	{
		// isEnter makes the level-complete dialog open only on the first Player entry.
		if(other.tag.Equals(@"Player") && !isEnter)
		{
			isEnter = true;
			GPScript.showLevelCompleteDialog();
			// Turning the controller off stops the player after completion.
			controllerScript.enabled = false;
		}
	}
}
