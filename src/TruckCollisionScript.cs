/*
 * Drives truck parking: while this object stays in the ParkingSpot trigger a UI filler grows, and
 * a full filler ends the level with a delayed animation and dialog. For truck objects the spot
 * stays hidden until the trailer is attached, which a collision with TrailerCollider performs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Linq;


public class TruckCollisionScript : MonoBehaviour
{

    private Image parkingFiller;
    public GameObject levelCompleteDialog;
    public GameObject levelCompleteAnimation;
    public GameObject controls;
    GameObject parkingSpot;


    void Start()
    {
        parkingFiller = GameObject.Find("ParkingFiller").GetComponent<Image>();
        // Cached now because GameObject.Find skips inactive objects, and the spot may be
        // deactivated below and re-enabled later from this reference.
        parkingSpot = GameObject.Find("ParkingSpot");

        // TrailerTruck
        if (transform.name.Contains("Truck"))
        {
            Transform Trailer = GameObject.Find("TrailerTruck").transform;
            if (!Trailer.GetChild(1).gameObject.activeSelf)
            {
                parkingSpot.SetActive(false);
            }
        }

    }

    void OnTriggerStay(Collider other)
    {
        if (other.transform.name.Equals("ParkingSpot"))
        {
            // Fills at 0.2 per second, so about five seconds of unbroken stay completes parking;
            // leaving resets it to 0.
            parkingFiller.fillAmount += 0.2f * Time.deltaTime;
            if (parkingFiller.fillAmount >= 1)
            {
                // Removing the spot's collider stops further trigger stays, so this completion
                // block and its coroutines run once.
                Destroy(GameObject.Find("ParkingSpot").GetComponent<BoxCollider>());
                GameObject.FindWithTag("Truck").GetComponent<Rigidbody>().isKinematic = true;
                controls.SetActive(false);
                parkingFiller.gameObject.SetActive(false);
                StartCoroutine(ShowLevelCompleteAnimation(1f));
                StartCoroutine(ShowLevelCompleteDialog(4.5f));
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.transform.name.Equals("ParkingSpot"))
            parkingFiller.fillAmount = 0;
    }


    void OnCollisionEnter(Collision collision)
    {


        if (collision.transform.name.Equals("TrailerCollider"))
        {
            Transform Trailer = GameObject.Find("TrailerTruck").transform;
            Trailer.GetChild(1).gameObject.SetActive(true);
            collision.transform.root.gameObject.SetActive(false);

            parkingSpot.SetActive(true);

        }

    }

    IEnumerator ShowLevelCompleteAnimation(float delay)
    {
        yield return new WaitForSeconds(delay);
        levelCompleteAnimation.SetActive(true);
    }

    IEnumerator ShowLevelCompleteDialog(float delay)
    {
        yield return new WaitForSeconds(delay);
        levelCompleteDialog.SetActive(true);
    }

}
