using UnityEngine;

public class unCheckLoading : MonoBehaviour {

    public GameObject load;
	void Start () {
        // Invoke finds the method by name, so renaming disableLoading breaks this 2 s hide.
        Invoke("disableLoading", 2);
    }
	
	// Update is called once per frame
	void Update () {

	}
    void disableLoading()
    {
        load.SetActive(false);
    }
}
