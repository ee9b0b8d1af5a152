/*
 * When a Player- or FlyingPlayer-tagged collider enters this trigger, hides the three arrows,
 * disables the Drugs box collider and shows the clue dialog for two seconds.
 */
using System;
using UnityEngine;

public class DrugClueScript : MonoBehaviour
{

    public GameObject DrugDialog, Arrow, Arrow1, Arrow2, Drugs;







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



            Arrow.SetActive(false);
            Arrow1.SetActive(false);
            Arrow2.SetActive(false);
            Drugs.GetComponent<BoxCollider>().enabled = false;
            this.DrugDialog.SetActive(true);

            // Invoke finds DrugDialogHide by this name string, so renaming that method would leave
            // the dialog shown.
            Invoke("DrugDialogHide", 2f);
        }

    }


    public void DrugDialogHide()
    {

        this.DrugDialog.SetActive(false);

    }




}
