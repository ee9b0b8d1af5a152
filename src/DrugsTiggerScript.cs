/*
 * When a Player- or FlyingPlayer-tagged collider enters this trigger, GamePlayHandler is asked to
 * show the level-complete dialog one second later.
 */
using System;
using UnityEngine;

public class DrugsTiggerScript : MonoBehaviour
{
	public GameplayScript GamePlayHandler;
    
	private void Start()
	{

    }


    private void Update()
	{
        

    }

    void OnTriggerEnter(Collider other)
    {       

        if (other.gameObject.tag.Equals("Player") || other.gameObject.tag.Equals("FlyingPlayer"))
        {
            Debug.Log("enter in trigger");
            // The string must match showCompleteDialog, and each qualifying entry schedules its
            // own separate call.
            Invoke("showCompleteDialog", 1f);
        }

    }

    void showCompleteDialog()
    {
        GamePlayHandler.showLevelCompleteDialog();
    }

}
