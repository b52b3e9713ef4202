using UnityEngine;
using UnityEngine.Audio;

public class fallCatch : MonoBehaviour
{
    public GameObject player; //the player
    public GameObject fallReturnPoint; //where the player falls back to
    public GameObject menuCamera; //the MainUI camera, "menu cam"
    public GameObject tripCamera; //the inner head camera clone, "inner cam"
    public GameObject tripMainCamera; //the outer camera clone
    public GameObject mainCamera;
    public GameObject overviewCam;
    public GameObject compass;
    public GameObject compassCanvasMain;
    public GameObject compassCanvasRandom;
    [SerializeField] Animator compassAnimationController; //needed to set compass animation on and off. Controller is required to access bool.
    public AudioMixerSnapshot ambientOutdoor;
    public GameObject aboveGroundObjects;
    public GameObject aboveGroundTerrain;
    public GameObject underGroundArea;
    public GameObject tripNote;

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Any collider tagged Player entering this box returns the player above ground and undoes the
    /// underground and trip state in one step.
    /// </summary>
    void OnTriggerEnter(Collider other) //when character hits the trigger box, do the following:
    {
        if (other.tag == "Player")
        {
            // Moving the player comes first so the re-enabled above-ground area and cameras show
            // the return point, not the fall position.
            player.transform.position = fallReturnPoint.transform.position;
            // The spin bool is cleared before the animator is disabled so it does not resume
            // spinning if enabled again.
            compassAnimationController.SetBool("compassSpin", false);
            compassAnimationController.enabled = false;
            compassCanvasMain.SetActive(true);
            compassCanvasRandom.SetActive(false);
            aboveGroundObjects.SetActive(true);
            aboveGroundTerrain.SetActive(true);
            underGroundArea.SetActive(false);
            // Exactly one of the two controllers should be active; the flipped one is switched off
            // here.
            player.GetComponent<playerController>().enabled = true;
            player.GetComponent<playerControllerFlipped>().enabled = false;
            GameObject.Find("UI").GetComponent<PauseMenu>().enabled = true;
            overviewCam.SetActive(true);
            tripCamera.SetActive(false);
            tripMainCamera.SetActive(false);
            mainCamera.SetActive(true);
            ambientOutdoor.TransitionTo(1f);
            // Puts the trip note back on layer 8, the same layer note.cs restores after reading,
            // so it can be interacted with again.
            tripNote.layer = 8;
        }
    }
}
