/*
 * Handles picking up the horn. hornObtained marks the horn in the player's itemsController, hides
 * the world object, and shows its inventory icons and description. EndTrip then leaves the trip
 * state: it clears PauseMenu.isTrip, reports the goal text, disables the trip objects, and
 * restores normal time, outdoor ambience and the VHS effect settings.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public class horn : MonoBehaviour
{
    public GameObject player;
    public GameObject hornObject;
    public GameObject hornInventroyIcons;
    public AudioMixerSnapshot ambientOutdoor;
    public AudioSource tripMusic;
    public GameObject stuffToDisable;
    public GameObject mainCamera;
    public Text hornText; //the description text for the inventory screen
    public string goalText;
    public GameObject goalReachedObject;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void hornObtained()
    {
        player.GetComponent<itemsController>().hornObtained = true;
        // Layer 0 is Default, matching what the note scripts do to an object once it has been
        // used.
        gameObject.layer = 0;
        hornObject.SetActive(false);
        hornInventroyIcons.SetActive(true);
        hornText.text = "OFFERING TO THE BLACK IRIS";
        StartCoroutine(EndTrip());
        
    }
    private IEnumerator EndTrip()
    {
        GameObject.Find("UI").GetComponent<PauseMenu>().isTrip = false;
        goalReachedObject.GetComponent<GoalReachedController>().GoalReached(goalText);
        stuffToDisable.SetActive(false);
        // Sets the time scale back to normal speed, whatever value it held before.
        Time.timeScale = 1f;
        ambientOutdoor.TransitionTo(10f);
        mainCamera.GetComponent<postVHSPro>().feedbackOn = false;
        mainCamera.GetComponent<postVHSPro>().bleedAmount = 0.9f;
        yield return new WaitForSeconds(10);
    }
}
