using UnityEngine;

public class circleLevel8 : MonoBehaviour {

	// Use this for initialization
	bool once=false;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		SWS.splineMove spMove = GetComponent<SWS.splineMove> ();
		// Point 9 re-arms the flag, so the swap at point 13 runs once per pass.
		if (spMove.currentPoint == 9) {
			once=false;
		}
		if(!once && spMove.currentPoint == 13)
		{
			spMove.rotatingPathLevel8(GameObject.Find(@"PrisonerPath1").GetComponent<SWS.PathManager>());
			once=true;
		}
	}
}
