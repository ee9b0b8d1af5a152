using UnityEngine;

public class circleLiveCars2 : MonoBehaviour {

	// Use this for initialization
	public SWS.PathManager pM;
	bool once=false;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		SWS.splineMove spMove = GetComponent<SWS.splineMove> ();
		// Point 6 re-arms the flag; the swap to pM at point 7 runs once per pass.
		if (spMove.currentPoint == 6) {
			once=false;
		}
		if(!once && spMove.currentPoint == 7)
		{
			spMove.rotatingPathLiveCars(pM);
			once=true;
		}
	}
}
