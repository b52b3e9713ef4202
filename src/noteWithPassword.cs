using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Shows a note on a panel under a paused game, and can retag a box so it becomes a "box" for other
/// code to act on.
/// </summary>
public class noteWithPassword : MonoBehaviour
{

    public GameObject menuCamera;
    public GameObject notePanel;
    public GameObject box;
    public string whichPassword;
    public Text noteText;
    [TextArea]public string noteTextContent;
    public bool isReading;
    public string goalText;
    public GameObject goalReachedObject;
    
    
    
    void Start()
    {
        // Stays disabled until ReadNote, so Update only listens for E while a note is open.
        this.enabled = false;
    }

    
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.E) && isReading)
        {
            stopReadingNote();
        }
    }

    public void ReadNote()
    {
        // open the box that the password unlocks
        if(whichPassword == "oilFieldHidden")
        {
            box.tag = "box";
        }
        if (whichPassword == "caveManuscript")
        {
            box.tag = "box";
        }
        menuCamera.SetActive(true); // enable camera
        // Layer 8 is the interactable layer; moving to 0 hides the prompt and blocks a second read
        // while open.
        gameObject.layer = 0; // get rid of the text
        
        notePanel.SetActive(true); // open the panel
        noteText.text = noteTextContent; 
        isReading = true;
        this.enabled = true; // enable the return key
        // Input is still polled at time scale 0, so E can still close the note.
        Time.timeScale = 0f; // stops the other stuff
        // Disabled so Escape or Tab cannot reset the time scale while the note is open.
        GameObject.Find("UI").GetComponent<PauseMenu>().enabled = false;
    }

    void stopReadingNote()
    {
        menuCamera.SetActive(false); // disable camera
        gameObject.layer = 8; // make it so that you can interact with the computer again
        notePanel.SetActive(false); // close the panel
        noteText.text = "";
        isReading = false;
        this.enabled = false; // stop checking if you want to return
        Time.timeScale = 1f; // restart the rest of everything

        
        // Fires every time the note is closed, so rereading reports the goal again.
        goalReachedObject.GetComponent<GoalReachedController>().GoalReached(goalText);
        GameObject.Find("UI").GetComponent<PauseMenu>().enabled = true;
        
    }
}
