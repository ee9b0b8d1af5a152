using UnityEngine;

public class circleLevel2 : MonoBehaviour {

	// Use this for initialization
	bool once=false;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		SWS.splineMove[] spMove = GetComponents<SWS.splineMove> ();
		// Reads the second splineMove. Point 10 re-arms the flag, so the swap at point 15 runs
		// once per pass.
		if (spMove [1].enabled && spMove [1].currentPoint == 10) {
			once=false;
		}
		if(!once && spMove [1].enabled && spMove [1].currentPoint == 15)
		{
			spMove [1].rotatingPathLevel2(GameObject.Find(@"PrisonerPath2").GetComponent<SWS.PathManager>());
			once=true;
		}
	}
}
