/*
 * Ends the run when the Player enters this trigger: it halts the drone through its accelerometer
 * fields and spins it, after half a second swaps to the crash camera and crash object and hides
 * the drone, and two seconds after impact calls LevelFailed on the gameManager's object. isFail
 * lets the sequence run only once per instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class onCollisionCrash : MonoBehaviour
{
    public AudioSource CrashSound;
    public GameObject Crash;
    public GameObject Cam_Crash;
    public GameObject followCam;
    public GameObject Drone;
    GameObject CrashedDrone;
    bool isFail;
    public gameManager GameManager;
    // Start is called before the first frame update
    void Start()
    {
        isFail = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    // Set off events.
    void OnTriggerEnter(Collider other)
    {
        // if the drone hit this object
        if (other.gameObject.tag == "Player" && isFail==false)
        {
            other.gameObject.GetComponent<accelerometer>().isForward = false;
            other.gameObject.GetComponent<accelerometer>().IsOnGround = true;
            other.gameObject.GetComponent<accelerometer>().movingSpeed = 0;
            other.gameObject.GetComponent<accelerometer>().RotationSpeed = 0;
            CrashedDrone = other.gameObject;
            CrashSound.Play();
            // Spins every 0.05 s from 0.01 s until CancelInvoke in LevelFail, about ten turns in
            // the half second.
            InvokeRepeating("RotateDrone", 0.01f, 0.05f);
            DroneCrash();
            Debug.Log(" PLAYER Collision Detected");
        }
    }
    void RotateDrone()
    {        
        Debug.Log("Drone is rotating");
        CrashedDrone.transform.Rotate(5, 10, 150);
    }
    void DroneCrash()
    {
        isFail = true;
        StartCoroutine("LevelFail");
        Debug.Log("Drone is Crashed");
    }
    IEnumerator LevelFail()
    {
        yield return new WaitForSeconds(0.5f);
        CancelInvoke();
        followCam.SetActive(false);
        Cam_Crash.SetActive(true);
        Drone.SetActive(false);
        Crash.SetActive(true);
        Debug.Log("Level Failed");
        yield return new WaitForSeconds(1.5f);
        GameManager.GetComponent<LevelFail>().LevelFailed();
    }
}
