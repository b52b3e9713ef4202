using UnityEngine;
using UnityEngine.UI;

//description: this script controls the notes in the game. When you read them, it fetches the main menu camera, stops time (only in winter), 
//and displays the text you input into the script

public class note : MonoBehaviour
{
    public GameObject menuCamera; //fetch the main menu camera
    public GameObject notePanel; //note panel image
    public GameObject pauseMenu; //main pause menu
    public Text noteText; //read out the text element content on the note panel
    [TextArea]
    public string noteTextContent; //input your note text in a text area box in the inspector
    public bool isReading; //bool for fetching if the note is being read

    // Start is called before the first frame update
    void Start()
    {
        // Disabled at start so Update does not poll for E until a note is opened.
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
    /// Reading freezes time and blocks pausing; layer 0 keeps the note from being opened again
    /// while it is open.
    /// </summary>
    public void ReadNote()
    {
        menuCamera.SetActive(true);
        gameObject.layer = 0;
        notePanel.SetActive(true);
        noteText.text = noteTextContent;
        isReading = true;
        // The script is enabled after isReading is set so the first Update already sees the
        // reading state.
        this.enabled = true;
        // GetKeyDown is read in Update, which still runs at timeScale 0, so the note can still be
        // closed.
        Time.timeScale = 0f;
        GameObject.Find("UI").GetComponent<PauseMenu>().enabled = false; //switches off the pause menu so game can't be paused in transition
    }
    void stopReadingNote()
    {
        menuCamera.SetActive(false);
        // Layer 8 makes the note interactable again so it can be reread.
        gameObject.layer = 8;
        notePanel.SetActive(false);
        noteText.text = "";
        isReading = false;
        this.enabled = false;
        Time.timeScale = 1;
        GameObject.Find("UI").GetComponent<PauseMenu>().enabled = true; //switches the pause menu back on
    }
}
