/*
 * On Level10, once the player comes within 5 units of this object, the smoke button is shown a
 * single time. Clicking it shows smoke and hides the button; two seconds later both police play
 * faint animations and the cube is hidden, and the smoke is hidden at six seconds.
 */
using UnityEngine;
using System.Collections;

public class Level10AnimationHandler : MonoBehaviour {

    public GameObject POLICE1, police2;
    public GameObject player;
    public GameObject smoke;
    public GameObject SmokeButton;
    public GameObject cube;

    bool stopSmoke;

	
	
	void Start () {
        stopSmoke = false;
	}
    IEnumerator smokeStop(float t)
    {
        yield return new WaitForSeconds(t);
        smoke.SetActive(false);
    }
    IEnumerator AnimationActive(float t)
    {
        yield return new WaitForSeconds(t);
        police2.GetComponent<Animation>().Play("FAINT_2");
        POLICE1.GetComponent<Animation>().Play("FAINT_1");
        cube.SetActive(false);
    }
    public void SmokeRealeseButtonClicked()
    {
        smoke.SetActive(true);
        StartCoroutine(smokeStop(6));
        StartCoroutine(AnimationActive(2));
        SmokeButton.SetActive(false);
       

    }
	void Update () {

        if (GameConstants.level.Equals("Level10"))
        {

            if (Vector3.Distance(player.transform.position, transform.position) <= 5)
            {
                
                // stopSmoke latches after the first reveal, so the button stays hidden once
                // clicked even while the player remains in range.
                if (!stopSmoke)
                {
                    SmokeButton.SetActive(true);
                    stopSmoke = true;
                }
                print("is in range of police ");
            }
        }

	}
}
