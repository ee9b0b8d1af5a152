using UnityEngine;

public class circleLiveCars : MonoBehaviour {

	// Use this for initialization
	public SWS.PathManager pM;
	bool once=false;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		SWS.splineMove spMove = GetComponent<SWS.splineMove> ();
		// Point 10 re-arms the flag; the swap to pM at point 11 runs once per pass.
		if (spMove.currentPoint == 10) {
			once=false;
		}
		if(!once && spMove.currentPoint == 11)
		{
			spMove.rotatingPathLiveCars(pM);
			once=true;
		}
	}
}
