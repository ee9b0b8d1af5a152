using UnityEngine;

public class CheckPointScript : MonoBehaviour
{
    public AudioSource CheckpointSound;
    public gameManager GameManager;
    public bool isCurrent;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    // Set off events.
    void OnTriggerEnter(Collider other)
    {
        //if other.gameObject is player
        if (other.gameObject.tag == "Player")
        {
            Debug.Log(" PLAYER CheckPoint Detected");
            // Counted only for the Player. Disabling the checkpoint right after stops the same one
            // from counting twice.
            GameManager.remainingCheckpoints -= 1;
            CheckpointSound.Play();
            //checkpoint detected so false
            gameObject.SetActive(false);
            isCurrent = false;
        }
        
    }
}
