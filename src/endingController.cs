/*
 * Plays the game's ending as one timed cutscene. startEnding launches a coroutine that turns off
 * the pause menu and HUD, then cuts from the cave camera to the church camera to the space camera,
 * firing each tentacle animator's "startRise" trigger and the church fire along the way. It then
 * blends the audio mixer into the pre-credits and credits snapshots and plays the credits video.
 * When that video ends, creditsFinished loads scene build index 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;

public class endingController : MonoBehaviour
{
    public GameObject UIcamera;
    public GameObject compass;
    public GameObject player;
    public GameObject overviewCamera;
    public GameObject caveEndingCamera;
    public GameObject caveEndingTentactle;
    public Animator caveTentactleController;
    public GameObject churchCamera;
    public GameObject churchFire;
    public Animator churchFireLine;
    public GameObject playerDestination;
    public Animator churchTentactle;
    public GameObject spaceObjects;
    public GameObject spaceCamera;
    public Animator spaceTentacle;
    public VideoPlayer creditsVideoPlayer;
    public GameObject videoCam;
    public AudioMixerSnapshot credits;
    public AudioMixerSnapshot preCredits;
    public GameObject churchObjects;
    public GameObject churchTerrain;
    public GameObject churchZoneBox;
    public GameObject airlocks;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void startEnding()
    {
        StartCoroutine(startEndingTiming());
    }

    /// <summary>
    /// Every wait is real time scaled by Time.timeScale, and they add up to 2.5+2+10+2+5+2+5+7+5 =
    /// 40.5 seconds before the credits video starts.
    /// </summary>
    private IEnumerator startEndingTiming()
    {
                GameObject.Find("UI").GetComponent<PauseMenu>().enabled = false;
                UIcamera.SetActive(false);
                compass.SetActive(false);
                caveEndingCamera.SetActive(true);
                caveTentactleController.SetTrigger("startRise");
                yield return new WaitForSeconds(2.5f);
                // The church camera is switched on before the cave camera is switched off, so a
                // camera stays active through the cut.
                churchCamera.SetActive(true);
                caveEndingCamera.SetActive(false);
                airlocks.SetActive(false);
                churchObjects.SetActive(true);
                churchTerrain.SetActive(true);
                churchZoneBox.GetComponent<enableArea>().enabled = false;
                
                yield return new WaitForSeconds(2f);
                overviewCamera.SetActive(false);
                churchFireLine.SetTrigger("startFire");
                yield return new WaitForSeconds(10f);
                churchFire.SetActive(true);
                yield return new WaitForSeconds(2f);
                churchTentactle.SetTrigger("startRise");
                yield return new WaitForSeconds(5f);
                spaceCamera.SetActive(true);
                spaceObjects.SetActive(true);
                churchCamera.SetActive(false);
                yield return new WaitForSeconds(2f);
                spaceTentacle.SetTrigger("startRise");
                yield return new WaitForSeconds(5f);
                // The 12 second preCredits blend is cut short after 7 seconds, when
                // credits.TransitionTo starts its own 5 second blend.
                preCredits.TransitionTo(12f);
                yield return new WaitForSeconds(7f);
                videoCam.SetActive(true);
                credits.TransitionTo(5f);
                yield return new WaitForSeconds(5f);
                creditsVideoPlayer.Play();
                // The handler is attached after Play; calling startEnding twice would attach it
                // twice.
                creditsVideoPlayer.loopPointReached += creditsFinished;
                
    }
    /// <summary>
    /// The signature matches VideoPlayer.loopPointReached. Loading scene index 0 ends this scene,
    /// and this controller with it.
    /// </summary>
    internal static void creditsFinished(VideoPlayer vp) {
        // back to the title screen
        SceneManager.LoadScene(0);
    }

    
}
