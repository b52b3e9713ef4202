using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.Video;
using UnityEngine.UI;

//description: this this the controller for the introvideo which is the first thing that plays when you load the game.
//it handles both the video player making the video play and the timeline of events that happen in the shot.
//it also puts the player in place and sets cameras accordingly.

public class introVideo : MonoBehaviour
{
    public VideoPlayer introVideoPlayer; //the VideoPlayer containing the video
    public AudioMixerSnapshot ambientOutdoor;
    public AudioMixerSnapshot introVideoSnapshot;
    public GameObject introVidCamera;
    public GameObject player;
    public GameObject overviewcam;
    public GameObject introCamera1; //player wakes up
    public GameObject introCamera2; //player sits up
    public GameObject introCamera3; //player stands up
    public GameObject introCamera4; //pans out to a wider shot
    public GameObject introCamera5; //wider shot with the sign
    [SerializeField] Animator locationTextController; //animator for location text that pops up at start
    public string locationText;
    public Text locationTextObject;
    public GameObject compass;
    public GameObject playerGraphics;
    public GameObject tutorialObjects;
    
     
    // Start is called before the first frame update
    void Start()
    {
        introVideoSnapshot.TransitionTo(1f);
        GameObject.Find("UI").GetComponent<PauseMenu>().enabled = false; //switches off the pause menu so game can't be paused in these initial moments
        player.GetComponent<playerController>().enabled = false; //disables the control script from the player so they can't accidentally control it
        playerGraphics.SetActive(false);
        tutorialObjects.SetActive(false);
        introVideoPlayer.Play();
        // StartGame runs only when the video reaches its end; for a looping video this event fires
        // each loop.
        introVideoPlayer.loopPointReached += EndReached;
    }

    // Update is called once per frame
    void Update()
    {
        // Locked every frame so nothing else can unlock or show the cursor while this object is
        // active.
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
    }

    void EndReached(VideoPlayer vp) //method for when the introvideo camera stops "playing"
    {
        StartCoroutine(StartGame());
    }

    /// <summary>
    /// Five cut shots of 4 seconds each, so control returns about 20 seconds after the video ends.
    /// </summary>
    private IEnumerator StartGame() //coroutine for start game actions
    {
        // The video player is disabled before the cameras are switched so the video stops drawing
        // over the first shot.
        introVideoPlayer.enabled = false;
        overviewcam.SetActive(false);
        player.SetActive(true);
        compass.SetActive(false);
        ambientOutdoor.TransitionTo(5);
        introVidCamera.SetActive(false);
        introCamera1.SetActive(true);
        yield return new WaitForSeconds(4);
        introCamera1.SetActive(false);
        introCamera2.SetActive(true);
        yield return new WaitForSeconds(4);
        introCamera2.SetActive(false);
        introCamera3.SetActive(true);
        yield return new WaitForSeconds(4);
        introCamera3.SetActive(false);
        introCamera4.SetActive(true);
        yield return new WaitForSeconds(4);
        introCamera4.SetActive(false);
        // The caption text is set before the trigger fires so the animation shows the right
        // location name.
        locationTextObject.text = locationText;
        locationTextController.SetTrigger("locationOn");
        introCamera5.SetActive(true);
        yield return new WaitForSeconds(4);
        introCamera5.SetActive(false);
        overviewcam.SetActive(true);
        player.GetComponent<playerController>().enabled = true;
        tutorialObjects.SetActive(true);
        playerGraphics.SetActive(true);
        compass.SetActive(true);
        GameObject.Find("UI").GetComponent<PauseMenu>().enabled = true;
        // This last wait does nothing.
        yield return new WaitForSeconds(1);
        
        
    }
}
