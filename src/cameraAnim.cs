using UnityEngine;

public class cameraAnim : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns the yaw down 10 degrees a second and stops once it drops to 310.
		if( gameObject.transform.localEulerAngles.y > 310)
		{
			gameObject.transform.localEulerAngles = new Vector3(gameObject.transform.localEulerAngles.x,gameObject.transform.localEulerAngles.y - 10 * Time.deltaTime,gameObject.transform.localEulerAngles.z);
		}
	}
}
