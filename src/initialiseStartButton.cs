using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems; //needed for setting the selected button in the pause menu

//description: keeps track of the current selected gameobject and keeps the pause menu inventory selected button your last button you selected.
//without this, unity native behaviour resets the button as soon as you click on a different item, deselecting your current button

public class initialiseStartButton : MonoBehaviour
{
    private GameObject lastselect;
    public GameObject pauseFirstButton; //first button in the pause menu that you select when you open menu

    void Start()
    {
        // Seeds lastselect with a new empty object so the first restore never passes null; this
        // adds an extra object to the scene.
        lastselect = new GameObject();
    }

    /// <summary>
    /// Runs every frame, so any click that clears the selection is undone on the next frame by
    /// reselecting the last button.
    /// </summary>
    void Update()
    {
        
        // If nothing is selected any more
        if (EventSystem.current.currentSelectedGameObject == null)
        {
            // Set it back to the previous one
            EventSystem.current.SetSelectedGameObject(lastselect);
        }
        else
        {
            // Save the current one.
            lastselect = EventSystem.current.currentSelectedGameObject;
        }
    }
}
