/*
 * Picking up the tapes relabels the tape UI, hides the tape model, records tapesObtained on the
 * player and reports a goal.
 */
using UnityEngine;
using UnityEngine.UI;

public class tapeRecorderPickup : MonoBehaviour

{
    public Text tapeText;
    public GameObject tapeUIObjects;
    public GameObject tapeGraphics;
    public GameObject player;
    public GameObject goalReachedObject;
    public GameObject tapeMachine;
    
    void Start()
    {
        
    }

    void Update()
    {
    
    }

    public void pickupTape()
    {
        tapeText.text = "RESEARCH DATA TAPES";
        // Layer 0 takes the pickup out of interaction, as the other interactable objects here do.
        gameObject.layer = 0;
        tapeGraphics.SetActive(false);
        player.GetComponent<itemsController>().tapesObtained = true;
        goalReachedObject.GetComponent<GoalReachedController>().GoalReached("DATA TAPES FOUND");
        // we change the tape machine tag to let it know it has tapes now
        tapeMachine.tag = "tapeMachineWithTapes";
    }
    
}
