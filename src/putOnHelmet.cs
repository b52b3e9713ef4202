using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Equips the helmet once, updates the inventory icons and opens the door.
/// </summary>
public class putOnHelmet : MonoBehaviour
{
    public GameObject player;
    public GameObject dummyHelmet;
    public GameObject helmetInventroyIcons;
    public GameObject helmetEquippedIcon;
    public Text interactDescription;
    public AudioSource doorSound;
    [SerializeField]
    private Animator doorAnimationController;
    public string goalText;
    public GameObject goalReachedObject;
    public string explanationText;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void changeHelmetState(bool helmetObtained)
    {
        // Passing false does nothing; the helmet is never removed here.
        if (helmetObtained == true)
        {
            // play door sound and animate the door
            StartCoroutine(playDoorSound());
            // change item in inline inventory
            helmetInventroyIcons.SetActive(true);
            // change it in the player item handler
            player.GetComponent<itemsController>().helmetController();
            // show that helmet equipped icon
            helmetEquippedIcon.SetActive(true);
            // remove dummyhelmet
            dummyHelmet.SetActive(false);
            doorAnimationController.SetBool("doorOpen", true);
            // disable going near hte door
            gameObject.layer = 0;
            interactDescription.text = "";

            goalReachedObject.GetComponent<GoalReachedController>().GoalReached(goalText);

        }
    }

    IEnumerator playDoorSound()
    {

        doorSound.Play();
        yield return new WaitForSeconds(5);
        goalReachedObject.GetComponent<GoalReachedController>().GoalReached(explanationText);
        // The sound is stopped 10 seconds after it starts.
        yield return new WaitForSeconds(5);
        doorSound.Stop();
    }
}
