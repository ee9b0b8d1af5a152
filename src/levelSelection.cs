/*
 * Sets up a level scene from the static GameConstants.level string. It saves the string under the
 * Level key, flags Level2 and Level7 as suspicious-activity levels, activates that level's data
 * object and saves its time limit under "Level Time". Later, showLevelData starts GameplayScript,
 * but only for levels 1 to 10.
 */
using UnityEngine;

public class levelSelection : MonoBehaviour {

	public GameObject level1Data;
	public GameObject level2Data;
	public GameObject level3Data;
	public GameObject level4Data;
	public GameObject level5Data;
	public GameObject level6Data;
	public GameObject level7Data;
	public GameObject level8Data;
	public GameObject level9Data;
	public GameObject level10Data;
	public GameObject level11Data;

	/// <summary>
	/// Public so other components can read it. Awake resets it to false before selectLevel may set
	/// it.
	/// </summary>
	public bool isSuspiousActivity;
	string level;
	// Use this for initialization
	void Awake () {
		// level is read only once, here, so later changes to GameConstants.level are not seen by
		// selectLevel or showLevelData.
		level = GameConstants.level;
		PlayerPrefs.SetString(@"Level",level);
		isSuspiousActivity = false;
		// Runs in Awake so the level objects and time limit are in place before Start methods in
		// the loaded scene run.
		selectLevel();
	}
	void Update()
	{}
	/// <summary>
	/// Each branch deactivates the data objects of lower-numbered levels and activates its own;
	/// higher-numbered objects are left as they are. A string that matches no branch changes
	/// nothing and leaves "Level Time" at its last saved value.
	/// </summary>
	void selectLevel()
	{
		if (level.Equals (@"Level1")) {
			level1Data.SetActive(true);
			PlayerPrefs.SetInt(@"Level Time" , 200);
		} else if (level.Equals (@"Level2")) {
			isSuspiousActivity = true;
			level1Data.SetActive(false);
			level2Data.SetActive(true);
			PlayerPrefs.SetInt(@"Level Time" , 200);
		} else if (level.Equals (@"Level3")) {
			level1Data.SetActive(false);
			level2Data.SetActive(false);
			level3Data.SetActive(true);
			PlayerPrefs.SetInt(@"Level Time" , 200);
		} else if (level.Equals (@"Level4")) {
			level1Data.SetActive(false);
			level2Data.SetActive(false);
			level3Data.SetActive(false);
			level4Data.SetActive(true);
			PlayerPrefs.SetInt(@"Level Time" , 180);
		} else if (level.Equals (@"Level5")) {
			level1Data.SetActive(false);
			level2Data.SetActive(false);
			level3Data.SetActive(false);
			level4Data.SetActive(false);
			level5Data.SetActive(true);
			PlayerPrefs.SetInt(@"Level Time" , 170);
		} else if (level.Equals (@"Level6")) {
			level1Data.SetActive(false);
			level2Data.SetActive(false);
			level3Data.SetActive(false);
			level4Data.SetActive(false);
			level5Data.SetActive(false);
			level6Data.SetActive(true);
			PlayerPrefs.SetInt(@"Level Time" , 150);
		} else if (level.Equals (@"Level7")) {
			isSuspiousActivity=true;
			level1Data.SetActive(false);
			level2Data.SetActive(false);
			level3Data.SetActive(false);
			level4Data.SetActive(false);
			level5Data.SetActive(false);
			level6Data.SetActive(false);
			level7Data.SetActive(true);
			PlayerPrefs.SetInt(@"Level Time" , 180);
		} else if (level.Equals (@"Level8")) {
			level1Data.SetActive(false);
			level2Data.SetActive(false);
			level3Data.SetActive(false);
			level4Data.SetActive(false);
			level5Data.SetActive(false);
			level6Data.SetActive(false);
			level7Data.SetActive(false);
			level8Data.SetActive(true);
			PlayerPrefs.SetInt(@"Level Time" , 140);
		} else if (level.Equals (@"Level9")) {
			level1Data.SetActive(false);
			level2Data.SetActive(false);
			level3Data.SetActive(false);
			level4Data.SetActive(false);
			level5Data.SetActive(false);
			level6Data.SetActive(false);
			level7Data.SetActive(false);
			level8Data.SetActive(false);
			level9Data.SetActive(true);
			PlayerPrefs.SetInt(@"Level Time" , 200);
		} else if (level.Equals (@"Level10")) {
			level1Data.SetActive(false);
			level2Data.SetActive(false);
			level3Data.SetActive(false);
			level4Data.SetActive(false);
			level5Data.SetActive(false);
			level6Data.SetActive(false);
			level7Data.SetActive(false);
			level8Data.SetActive(false);
			level9Data.SetActive(false);
			level10Data.SetActive(true);
			PlayerPrefs.SetInt(@"Level Time" , 250);
		} else if (level.Equals (@"Level11")) {
			level1Data.SetActive(false);
			level2Data.SetActive(false);
			level3Data.SetActive(false);
			level4Data.SetActive(false);
			level5Data.SetActive(false);
			level6Data.SetActive(false);
			level7Data.SetActive(false);
			level8Data.SetActive(false);
			level9Data.SetActive(false);
			level10Data.SetActive(false);
			level11Data.SetActive(true);
			// Level11 saves a limit of 0 and is also the one level that showLevelData skips.
			PlayerPrefs.SetInt(@"Level Time" , 0);
		}
	}
	/// <summary>
	/// Calls startCode on the first GameplayScript found in the scene, but only for Level1 to
	/// Level10. For Level11 or any other string it does nothing. If no active GameplayScript
	/// exists, FindObjectOfType returns null and the call throws.
	/// </summary>
	public void showLevelData()
	{
		if (level.Equals (@"Level1") || level.Equals(@"Level2")
		    || level.Equals(@"Level3") || level.Equals(@"Level4")
		    || level.Equals(@"Level5") || level.Equals(@"Level6")
		    || level.Equals(@"Level7") || level.Equals(@"Level8")
		    || level.Equals(@"Level9") || level.Equals(@"Level10")) 
		{
			GameObject.FindObjectOfType<GameplayScript> ().startCode ();
		}
	}
	/// <summary>
	/// Private, so it can only be reached by name, for example through Invoke, SendMessage or an
	/// animation event. It calls showLevelData on the first levelSelection found, which need not be
	/// this one.
	/// </summary>
	void showCarLevelData()
	{
		GameObject.FindObjectOfType<levelSelection> ().showLevelData ();
	}
}
