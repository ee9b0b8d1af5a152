using UnityEngine;

public class circleLevel3 : MonoBehaviour {

	// Use this for initialization
	bool once=false;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		SWS.splineMove spMove = GetComponent<SWS.splineMove> ();
		// Point 17 re-arms the flag, so the swap at point 18 runs once per pass.
		if (spMove.currentPoint == 17) {
			once=false;
		}
		if(!once && spMove.currentPoint == 18)
		{
			spMove.rotatingPathLevel3(GameObject.Find(@"PrisonerPath1").GetComponent<SWS.PathManager>());
			once=true;
		}
	}
}
