/*
 * Sewer trigger. On the first Player contact it hides the extra UI, disables control, idles the
 * dog, resets the joystick and plays one of two sewer animations. Two seconds later showItemsOpen
 * or showItemsClose restores the UI and control and sends the dog arrow a level target change. The
 * closing path also swaps cameras, moves the prisoner, player and camera to fixed points and
 * starts the prisoner running along its spline.
 */
using UnityEngine;

public class reachedSeuwer : MonoBehaviour {

	public GameObject suewer;
	public GameObject dogArrow;
	public GameObject dog12;
	public GameObject dog3;
	public GameplayScript GPScript;
	public Controller3DExample controllerScript;
	public CNJoystick cnJoy;
	public bool isSuewerEntrance;
	/// <summary>
	/// Makes the trigger fire only once; nothing resets it, so later entries do nothing.
	/// </summary>
	bool isEnter;
	public GameObject proWater;
	public GameObject player;
	public GameObject mainCamera;
	public GameObject animCamera;
	public GameObject prisoner;
	public SWS.splineMove pSMove;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.tag.Equals(@"Player") && !isEnter)
		{
			isEnter = true;
			GPScript.HideExtra();
			controllerScript.enabled = false;
			// Exactly one dog rig is expected to be active; if dog12 is not, dog3 gets the idle
			// animation.
			if(dog12.activeInHierarchy)
			{
				dog12.GetComponent<Animation>().Play(@"Idle01");
			}
			else
			{
				dog3.GetComponent<Animation>().Play(@"Idle01");
			}
			// Assumes this object has at least two children; GetChild throws otherwise.
			transform.GetChild(0).gameObject.SetActive(false);
			transform.GetChild(1).gameObject.SetActive(false);
			cnJoy.reset();
			if(isSuewerEntrance)
			{
				suewer.GetComponent<Animation>().Play(@"openSeuwerAnim");
				proWater.SetActive(true);
				Invoke(@"showItemsOpen",2.0f);
			}
			else
			{
				mainCamera.GetComponent<Camera>().enabled=false;
				animCamera.GetComponent<Camera>().enabled=true;
				prisoner.GetComponent<Animator>().SetBool(@"idle",true);
				suewer.GetComponent<Animation>().Play(@"openSeuwerAnim2");
				Invoke(@"showItemsClose",2.0f);
			}
		}
	}
	void showItemsOpen()
	{
		GPScript.ShowExtra();
		controllerScript.enabled = true;
		dogArrow.SendMessage(@"Level5TargetChange");
	}
	void showItemsClose()
	{
		prisoner.transform.position = new Vector3 (6149.65f, -780.7f, -2673.39f);
		// These hard-coded world coordinates fit a single scene layout and must move if the sewer
		// exit moves.
		player.transform.position = new Vector3 (6157.68f, -780.7f, -2673.73f);
		player.transform.localEulerAngles = new Vector3 (0,270, 0);
		mainCamera.transform.position = new Vector3 (6158.377f ,-779.63f ,-2671.871f);
		mainCamera.GetComponent<Camera>().enabled=true;
		animCamera.GetComponent<Camera>().enabled=false;
		GPScript.ShowExtra();
		controllerScript.enabled = true;
		dogArrow.SendMessage(@"Level7TargetChange");
		prisoner.GetComponent<Animator>().SetBool(@"idle",false);
		prisoner.GetComponent<Animator>().SetBool(@"run",true);
		pSMove.StartMove();
		proWater.SetActive(false);
	}
}
