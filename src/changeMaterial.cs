/*
 * At Awake, picks one texture for a material from PlayerPrefs unlock flags: t3 if Dog3Status is 1,
 * otherwise t2 if Dog2Status is 1, otherwise t1. A missing key reads as 0.
 */
using UnityEngine;

public class changeMaterial : MonoBehaviour {

	public Material mat;
	public Texture t1;
	public Texture t2;
	public Texture t3;


	void Awake()
	{
		int status = PlayerPrefs.GetInt(@"Dog3Status");
		if(status == 1)
		{
			mat.SetTexture(@"_MainTex",t3);
		}
		else
		{
			status = PlayerPrefs.GetInt(@"Dog2Status");
			if(status == 1)
			{
				mat.SetTexture(@"_MainTex",t2);
			}
			else
			{
				mat.SetTexture(@"_MainTex",t1);
			}
		}
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
