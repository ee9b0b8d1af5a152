/*
 * When a Player-tagged collider enters this trigger, the drivable car is hidden and a camera and
 * animated car take over; four seconds later the gameplay script shows the level complete dialog.
 */
using UnityEngine;
using System.Collections;

public class Level6CarDetection : MonoBehaviour {

   
    public GameplayScript GPScript;
    public GameObject car1;
    public GameObject animatedCar;
    public GameObject camera;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
    void OnTriggerEnter(Collider other)
    {
        print("yes is in ");
        if (other.gameObject.tag == "Player")
        {
            print("play animation here ");
            car1.SetActive(false);
            camera.SetActive(true);
            animatedCar.SetActive(true);
            // The 4 second wait gives the animated car time on screen before the dialog appears.
            StartCoroutine(showLevelCompleteDialogue(4));
        }
        else
            print(" cant play animation here ");
     
       
    }
    IEnumerator level6Anim(float t)
    {
        yield return new WaitForSeconds(t);
        
    }
    IEnumerator  showLevelCompleteDialogue(float t)
    {
        yield return new WaitForSeconds(t);
        GPScript.showLevelCompleteDialog();
    }
}
