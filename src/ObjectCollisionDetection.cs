/*
 * Treats any collision with something other than a trailer, truck, forklift or TruckItem as
 * failure: after 1.5 seconds it shows the failed dialog and makes the Truck-tagged rigidbody
 * kinematic to freeze it.
 */
using UnityEngine;
using System.Collections;

public class ObjectCollisionDetection : MonoBehaviour {

    public GameObject levelFailedDialog;


	void Start ()
    {
	}


    void OnCollisionEnter(Collision collision)
    {
        if (!collision.transform.name.Contains("Trailer")
            && !collision.transform.tag.Equals("TruckItem")
            && !collision.transform.name.Equals("Forklift")
            && !collision.transform.name.Contains("Truck"))
        {
            StartCoroutine(ShowLevelFailed(1.5f));
        }
    }
    IEnumerator ShowLevelFailed(float delay)
    {
        yield return new WaitForSeconds(delay);
        levelFailedDialog.SetActive(true);
        GameObject.FindWithTag("Truck").GetComponent<Rigidbody>().isKinematic = true;
    }
 
}
