using UnityEngine;
using UnityEngine.UI;

//description: this script controls the notes in the game. When you read them, it fetches the main menu camera, stops time (only in winter), 
//and displays the text you input into the script

public class noteCrane : MonoBehaviour
{
    public GameObject menuCamera; //fetch the main menu camera
    public GameObject notePanel; //note panel image
    public GameObject pauseMenu; //main pause menu
    public Text noteText; //read out the text element content on the note panel
    [TextArea]
    public string noteTextContent; //input your note text in a text area box in the inspector
    public bool isReading; //bool for fetching if the note is being read
    public string goalTextStation;
    public GameObject goalReachedObject;
    public GameObject questUIStrikeStation;
    public GameObject interactParticle;

    // Start is called before the first frame update
    void Start()
    {
        // Disabled at start so Update does not poll for E until the note is opened.
        this.enabled = false; //stop note script from running (only turns on when you read a note)
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.E) && isReading) //if you are reading a note and press the E key (or joystick B button) do the following:
        {
            stopReadingNote();
        }
    }
    /// <summary>
    /// Same as note.ReadNote, but closing it also completes a goal.
    /// </summary>
    public void ReadNote()
    {
        menuCamera.SetActive(true);
        gameObject.layer = 0;
        notePanel.SetActive(true);
        noteText.text = noteTextContent;
        isReading = true;
        this.enabled = true;
        Time.timeScale = 0f;
        GameObject.Find("UI").GetComponent<PauseMenu>().enabled = false; //switches off the pause menu so game can't be paused in transition
    }
    void stopReadingNote()
    {
        // Unlike note.cs the layer is left at 0, so this note can only be read once.
        menuCamera.SetActive(false);
        notePanel.SetActive(false);
        noteText.text = "";
        isReading = false;
        this.enabled = false;
        Time.timeScale = 1;
        GameObject.Find("UI").GetComponent<PauseMenu>().enabled = true; //switches the pause menu back on
        // The goal is reported only on closing, after time is running again.
        goalReachedObject.GetComponent<GoalReachedController>().GoalReached(goalTextStation);
        // Shows the strike-through in the quest UI and hides the interact particle, so the marker
        // goes with the completed goal.
        questUIStrikeStation.SetActive(true);
        interactParticle.SetActive(false);
    }
}
