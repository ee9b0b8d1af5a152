/*
 * Every frame turns the arrow to face the Stop object's transform, which Start caches once.
 */
using UnityEngine;

public class ArrowHandlerScript : MonoBehaviour {

    public GameObject arrow;
    public GameObject Stop;
    int levelNumber;
    Transform target;
	void Start () {
        target = Stop.transform;
	}
	
	// Update is called once per frame
	void Update () {
        
        
        arrow.transform.LookAt(target, Vector3.up);
	}
    
   
}
