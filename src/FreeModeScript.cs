using UnityEngine;

public class FreeModeScript : MonoBehaviour {

	public GameObject[] target;
	public GameObject arrowFlying;
	public GameObject arrowSimple;

	private int currentPoint = 0;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (target.Length > currentPoint) {
			arrowFlying.transform.LookAt (target[currentPoint].transform, Vector3.up);
			arrowSimple.transform.LookAt (target[currentPoint].transform, Vector3.up);
		} 
	}

	public void changeTarget(){
		// Steps forward, wrapping from the last waypoint back to zero; an empty array leaves the
		// index unchanged.
		if (target.Length > currentPoint) {
			currentPoint++;
			if(target.Length == currentPoint){
				currentPoint = 0;
			}
		} 
	}

	// reachedSeuwer sends these when its cutscene ends, to point the arrow at the next target.
	void Level5TargetChange(){
		changeTarget();
	}

	void Level7TargetChange(){
		changeTarget();
	}
}
