/*
 * Drives a loading screen. Start launches FillLoadingBar, which adds a little to the bar roughly
 * once a second and, about two seconds in, starts LoadNextScene. LoadNextScene loads the scene
 * named by the NextScene key in the background with activation held back, then fills the bar after
 * four seconds and lets the switch happen.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class runAnimation : MonoBehaviour {
	public Image fillImage;
	private float speed = 6;
	private bool goGoGo = true;
	AsyncOperation async;
	// Use this for initialization
	void Start() {
		StartCoroutine (FillLoadingBar());
	}
	
	void Update()
	{
	}
	IEnumerator FillLoadingBar()
	{
		// Each step adds one frame's deltaTime times 6. At 60 fps that is about 0.1, so each step
		// depends on frame rate, not on loading progress.
		fillImage.fillAmount = fillImage.fillAmount + Time.deltaTime * speed;
		yield return new WaitForSeconds (1);
		fillImage.fillAmount = fillImage.fillAmount + Time.deltaTime * speed;
		yield return new WaitForSeconds (1);
		fillImage.fillAmount = fillImage.fillAmount + Time.deltaTime * speed;
		print("Allowed");
		// LoadNextScene starts about 2 seconds in and runs alongside the rest of this coroutine.
		StartCoroutine (LoadNextScene ());
		print ("Loaded");
		yield return new WaitForSeconds (1);
		fillImage.fillAmount = fillImage.fillAmount + Time.deltaTime * speed;
		yield return new WaitForSeconds (1);
		fillImage.fillAmount = fillImage.fillAmount + Time.deltaTime * speed;
		yield return new WaitForSeconds (1);
		fillImage.fillAmount = fillImage.fillAmount + Time.deltaTime * speed;
		yield return new WaitForSeconds (1);
		fillImage.fillAmount = fillImage.fillAmount + Time.deltaTime * speed;
		yield return new WaitForSeconds (1);
		fillImage.fillAmount = fillImage.fillAmount + Time.deltaTime * speed;
		yield return new WaitForSeconds (1);
		fillImage.fillAmount = fillImage.fillAmount + Time.deltaTime * speed;
		yield return new WaitForSeconds (1);
		fillImage.fillAmount = fillImage.fillAmount + Time.deltaTime * speed;
		yield return new WaitForSeconds (1);
	}
	IEnumerator LoadNextScene()
	{
		async = Application.LoadLevelAsync (PlayerPrefs.GetString (@"NextScene"));
		// Holding activation keeps the loading screen up until the bar is set full below.
		async.allowSceneActivation = false;
		yield return new WaitForSeconds (4);
		fillImage.fillAmount = 1;
		async.allowSceneActivation = true;
	}

}
