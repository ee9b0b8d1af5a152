/*
 * Hides the mesh of whatever object enters this object's trigger collider, leaving its collider
 * active.
 */
using UnityEngine;

public class FinalAnimationScript : MonoBehaviour {

	void OnTriggerEnter(Collider other){
		other.gameObject.GetComponent<MeshRenderer> ().enabled = false;
	}
}
