using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the tape: a VHS overlay, then the cultists, the sacrifice animation and a final goal, all
/// over about 24 seconds.
/// </summary>
public class tapeRecorderChurch : MonoBehaviour
{
    public AudioClip bonecrack;
    public AudioSource audioSource;
    public AudioSource vhsSound;
    public bool alreadyPlayed;
    public bool isPlayed;
    public GameObject mainCamera;
    public GameObject mainCameraBlur;
    public GameObject tripPrism;
    public GameObject cultists;
    public GameObject questUIStrike;
    public GameObject overviewCamera;
    public GameObject player;
    public GameObject sacrificeCamera;
    public GameObject videoPanel;
    public GameObject compass;
    public GameObject tripNote; //the note that starts the trip, which ends once the tape is heard
    [SerializeField]
    private Animator sacrificeNPCAnimationController;
    [SerializeField]
    private Animator sacrificeHolderAnimationController;

    public string goalTextTape;
    public GameObject goalReachedObject;

    public GameObject bloodStream;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void PlayRecording()
    {
        // Layer 0 removes interaction until the recording has played; the end of ReelAnimation puts
        // it back on layer 8.
        gameObject.layer = 0;
        // Stops a second coroutine from starting while one is running.
        if (alreadyPlayed == false)
        {
            alreadyPlayed = true;
            StartCoroutine(ReelAnimation());
        }
        isPlayed = true; // this is needed for the sacrificeAnimation when cameras change
    }


    IEnumerator ReelAnimation()
    {
        compass.SetActive(false);

        // animates the titling lens effect, sound effect and noise on screen
        player.GetComponent<playerController>().enabled = false;
        overviewCamera.SetActive(false);
        sacrificeCamera.SetActive(true);
        
        mainCamera.GetComponent<postVHSPro>().fisheyeOn = true;
        mainCamera.GetComponent<postVHSPro>().tapeNoiseOn = true;
        mainCamera.GetComponent<postVHSPro>().scanLinesOn = true;
        videoPanel.SetActive(true);
        // video panel is where the data tapes are found, and the sounds play
        // we can use that as justification for why this is seen and the actual camera configuration on screen

        vhsSound.Play();

        yield return new WaitForSeconds(5);

        videoPanel.SetActive(false);
        questUIStrike.SetActive(true);
        tripPrism.SetActive(true);
        cultists.SetActive(true);
        gameObject.layer = 0;

        // The bleed goes up for the cutscene; 0.9 is restored at the end.
        mainCamera.GetComponent<postVHSPro>().bleedAmount = 2.5f;
        audioSource.PlayOneShot(bonecrack);
        
        // Timeline from the first frame: overlay 0 to 5 seconds, cultists at 5, break at 10, blood
        // at 14, pull at 16, restore at 24.
        yield return new WaitForSeconds(5);
        
        // at +=4 seconds after sacrifice sequence begins, the breaking happens
        sacrificeNPCAnimationController.SetTrigger("initiateBreak");

        yield return new WaitForSeconds(4f);

        bloodStream.SetActive(true);

        // at += 6 seconds it switches to pulling sacrifice
        yield return new WaitForSeconds(2f);

        sacrificeHolderAnimationController.SetTrigger("startPull");

        yield return new WaitForSeconds(8f);
        // Reset so the recording can be started again; layer 8 makes it interactable again.
        alreadyPlayed = false;
        this.gameObject.layer = 8;
        overviewCamera.SetActive(true);
        sacrificeCamera.SetActive(false);
        player.GetComponent<playerController>().enabled = true;
        compass.SetActive(true);

        mainCamera.GetComponent<postVHSPro>().fisheyeOn = false;
        mainCamera.GetComponent<postVHSPro>().tapeNoiseOn = false;
        mainCamera.GetComponent<postVHSPro>().scanLinesOn = false;
        mainCamera.GetComponent<postVHSPro>().bleedAmount = 0.9f;
        cultists.SetActive(false);

        goalReachedObject.GetComponent<GoalReachedController>().GoalReached(goalTextTape);
        tripNote.GetComponent<teleportToTrip>().isTapeListened = true;
    }
    
}
