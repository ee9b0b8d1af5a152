using UnityEngine;

public class changeText : MonoBehaviour {

	public GameObject Arrow1;
	public GameObject Arrow2;
	public GameObject Arrow3;
	public GameObject Arrow4;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The Player entering this trigger hides the arrows. Arrows 3 and 4 are hidden only on
	/// Level10.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{	if (other.gameObject.tag.Equals (@"Player")) {
			Arrow1.SetActive(false);
			Arrow2.SetActive(false);
			if(GameConstants.level.Equals(@"Level10"))
			{
				Arrow3.SetActive(false);
				Arrow4.SetActive(false);
			}
		}
	}
}
