/*
 * Reads the selected dog from PlayerPrefs at start and puts the matching body, head and rocket
 * textures on three materials.
 */
using UnityEngine;

public class changeDog : MonoBehaviour {

	public Material body_d_Mat;
	public Material head_Mat;
	public Material rocket_Mat;

	public Texture[] body_d;
	public Texture[] head;
	public Texture[] rocket;

	public GameObject[] CnScript;
	int dogNum;
	int levelNum;
	// Use this for initialization
	void Start () {
		levelNum = PlayerPrefs.GetInt (@"CurrentLevel", 1);

		dogNum = PlayerPrefs.GetInt (@"SelectedDog", 1);
		Debug.Log ("Dog Num = " + dogNum);

		// dogNum counts from 1, so dog 1 uses index 0 of each array.
		body_d_Mat.SetTexture (@"_MainTex", body_d [dogNum - 1]);
		head_Mat.SetTexture (@"_MainTex", head [dogNum - 1]);
		rocket_Mat.SetTexture (@"_MainTex", rocket [dogNum - 1]);
	}
}
