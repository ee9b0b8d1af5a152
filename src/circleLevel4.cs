using UnityEngine;

public class circleLevel4 : MonoBehaviour {

	// Use this for initialization
	bool once=false;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		SWS.splineMove spMove = GetComponent<SWS.splineMove> ();
		// Point 10 re-arms the flag, so the swap at point 11 runs once per pass.
		if (spMove.currentPoint == 10) {
			once=false;
		}
		if(!once && spMove.currentPoint == 11)
		{
			spMove.rotatingPathLevel4(GameObject.Find(@"PrisonerPath1").GetComponent<SWS.PathManager>());
			once=true;
		}
	}
}
