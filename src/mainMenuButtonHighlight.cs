using UnityEngine;
using UnityEngine.EventSystems;

//description: this script turns on button highlights on the main menu, and also disables the cursor for when you use controller JOY ONLY

public class mainMenuButtonHighlight : MonoBehaviour, ISelectHandler
{
    public GameObject buttonOn; //highlight when you select button
    public GameObject buttonOff; //button with no highlight
    /// <summary>
    /// Only turns the highlight on; nothing in this script turns it off when another button is
    /// selected.
    /// </summary>
    public void OnSelect(BaseEventData eventData)
    {
        buttonOn.SetActive(true);
        buttonOff.SetActive(false);
    }

    void Update()
    {
        // Locked every frame so a mouse click cannot take focus from controller navigation.
        Cursor.lockState = CursorLockMode.Locked; //makes cursor locked to joy
        Cursor.visible = false; //hides cursor
    }
}
