/*
 * Runs a one-way trip sequence. ReadNoteTrip, called from elsewhere, shows a note with the game
 * paused. Pressing E closes it and plays a timed VHS glitch. The player is then moved underground
 * with a flipped controller, trip cameras and a spinning compass. The component stays disabled
 * except when Update is needed: while reading, to poll E, and after arrival, to wait for
 * isTapeListened, which triggers endTrip to restore the surface world, cameras, controllers and
 * audio and move the player back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class teleportToTrip : MonoBehaviour
{
    public GameObject menuCamera, tripCamera, tripMainCamera, mainCamera, portakabinCam, overviewCam, glitchCam, notePanel, player,
            compass, compassCanvasMain, compassCanvasRandom, aboveGroundObjects, aboveGroundTerrain, underGroundArea;
    [SerializeField] Animator compassAnimationController;
    public Text noteText;
    [TextArea]
    public string noteTextContent;
    public bool isReading, isTapeListened;
    public GameObject teleportPoint, returnTeleportPoint;
    public AudioSource glitchSound;
    public AudioMixerSnapshot ambientOutdoor, tripSnapshot;

    void Start()
    {
        // Starts disabled so Update neither polls input nor checks isTapeListened until
        // ReadNoteTrip or the end of StartTrip turns it on.
        this.enabled = false;
    }


    void Update()
    {
        // Update runs only while enabled, and Input keeps working under timeScale 0, so E can
        // close the note while the game is paused.
        if (Input.GetKeyDown(KeyCode.E) && isReading)
            stopReadingNoteTrip();
        // Nothing in this class sets isTapeListened true; once something else does, endTrip runs
        // on the next frame this component is enabled.
        if (isTapeListened == true)
            endTrip();
    }

    public void ReadNoteTrip()
    {
        menuCamera.SetActive(true);
        this.gameObject.layer = 0;
        notePanel.SetActive(true);
        noteText.text = noteTextContent;
        isReading = true;
        this.enabled = true;
        // Pauses scaled time; the component was enabled just before so Update can still read E
        // during the pause.
        Time.timeScale = 0;
    }

    void stopReadingNoteTrip()
    {
        notePanel.SetActive(false);
        noteText.text = "";
        isReading = false;
        // Disabling stops Update but not the coroutine started below, which runs to completion and
        // re-enables this component at its end.
        this.enabled = false;
        // Time must resume before the coroutine starts, because WaitForSeconds counts scaled time
        // and would never finish at timeScale 0.
        Time.timeScale = 1f;
        StartCoroutine(StartTrip());
    }

    IEnumerator StartTrip()
    {
        glitchSound.Play();
        menuCamera.SetActive(false);
        mainCamera.SetActive(false);
        glitchCam.SetActive(true);
        player.GetComponent<playerController>().enabled = false;
        // Each screenLinesNum value holds for the wait that follows; the waits sum to about 4.7
        // seconds of glitching before the teleport.
        glitchCam.GetComponent<postVHSPro>().screenLinesNum = 10;
        yield return new WaitForSeconds(0.25f);
        glitchCam.GetComponent<postVHSPro>().screenLinesNum = 5;
        yield return new WaitForSeconds(1f);
        glitchCam.GetComponent<postVHSPro>().screenLinesNum = 50;
        yield return new WaitForSeconds(0.1f);
        glitchCam.GetComponent<postVHSPro>().screenLinesNum = 100;
        yield return new WaitForSeconds(0.5f);
        glitchCam.GetComponent<postVHSPro>().screenLinesNum = 5;
        yield return new WaitForSeconds(0.3f);
        glitchCam.GetComponent<postVHSPro>().screenLinesNum = 200;
        yield return new WaitForSeconds(0.05f);
        glitchCam.GetComponent<postVHSPro>().screenLinesNum = 50;
        yield return new WaitForSeconds(0.1f);
        glitchCam.GetComponent<postVHSPro>().screenLinesNum = 100;
        yield return new WaitForSeconds(0.1f);
        glitchCam.GetComponent<postVHSPro>().screenLinesNum = 5;
        yield return new WaitForSeconds(0.7f);
        glitchCam.GetComponent<postVHSPro>().screenLinesNum = 200;
        yield return new WaitForSeconds(0.1f);
        glitchCam.GetComponent<postVHSPro>().screenLinesNum = 50;
        yield return new WaitForSeconds(0.1f);
        glitchCam.GetComponent<postVHSPro>().screenLinesNum = 100;
        yield return new WaitForSeconds(0.05f);
        glitchCam.GetComponent<postVHSPro>().screenLinesNum = 5;
        yield return new WaitForSeconds(0.3f);
        glitchCam.GetComponent<postVHSPro>().screenLinesNum = 2;
        yield return new WaitForSeconds(0.05f);
        glitchCam.GetComponent<postVHSPro>().screenLinesNum = 50;
        yield return new WaitForSeconds(0.1f);
        glitchCam.GetComponent<postVHSPro>().screenLinesNum = 1;
        yield return new WaitForSeconds(0.1f);
        glitchCam.GetComponent<postVHSPro>().screenLinesNum = 5;
        yield return new WaitForSeconds(0.7f);
        glitchCam.GetComponent<postVHSPro>().screenLinesNum = 2;
        yield return new WaitForSeconds(0.1f);
        glitchSound.Stop();
        underGroundArea.SetActive(true);
        // The flipped controller takes over only after the move, and the normal controller has
        // been off since the sequence began.
        player.transform.position = teleportPoint.transform.position;
        player.GetComponent<playerControllerFlipped>().enabled = true;
        yield return new WaitForSeconds(0.25f);
        overviewCam.SetActive(false);
        glitchCam.SetActive(false);
        portakabinCam.SetActive(false);
        aboveGroundObjects.SetActive(false);
        aboveGroundTerrain.SetActive(false);
        tripCamera.SetActive(true);
        tripMainCamera.SetActive(true);
        compassCanvasMain.SetActive(false);
        compassCanvasRandom.SetActive(true);
        compassAnimationController.enabled = true;
        compassAnimationController.SetBool("compassSpin", true);
        // Re-enabled so Update can watch isTapeListened for the return.
        this.enabled = true;
        // Switches to the trip mixer snapshot instantly, whereas endTrip fades back to
        // ambientOutdoor over one second.
        tripSnapshot.TransitionTo(0f);
    }

	void endTrip()
	{
        compassAnimationController.SetBool("compassSpin", false);
        compassAnimationController.enabled = false;
        compassCanvasMain.SetActive(true);
        compassCanvasRandom.SetActive(false);
        aboveGroundObjects.SetActive(true);
        aboveGroundTerrain.SetActive(true);
        underGroundArea.SetActive(false);
        player.GetComponent<playerController>().enabled = true;
        player.GetComponent<playerControllerFlipped>().enabled = false;
        // GameObject.Find searches only active objects, so if no active object is named UI it
        // returns null and GetComponent throws.
        GameObject.Find("UI").GetComponent<PauseMenu>().enabled = true;
        player.transform.position = returnTeleportPoint.transform.position;
        overviewCam.SetActive(true);
        tripCamera.SetActive(false);
        tripMainCamera.SetActive(false);
        mainCamera.SetActive(true);
        ambientOutdoor.TransitionTo(1f);
        // Disabling stops Update, so endTrip runs once even though isTapeListened is left true.
        this.enabled = false;
    }
}
