/*
 * Runs two overlays, a pause menu on P or Escape and an inventory on Tab, that share one isPaused
 * flag, so either key closes whichever overlay is open. Opening sets Time.timeScale to 0 and shows
 * menuCamera, and closing runs both deactivate methods. The tab buttons swap which panel and
 * selected icon are visible. The helmet and lighter buttons toggle the item on itemsController and
 * then show its state in an equipped icon.
 */
using UnityEngine.UI;
using UnityEngine;

public class PauseMenu : MonoBehaviour
{
    public GameObject pauseMenuUI;
    public GameObject inventoryUI;
    public GameObject player;
    public GameObject mapImage;
    public GameObject controlsImage;
    public GameObject controlsTabSelectedIcon;
    public GameObject resumeTabSelectedIcon;
    public GameObject quitTabSelectedIcon;
    public GameObject subtitles;
    public GameObject menuCamera;
    public Text descriptionText;
    public GameObject mapTabSelectedIcon;
    public GameObject inventoryTabSelectedIcon;
    public GameObject questTabSelectedIcon;
    public GameObject questUIItems;
    /// <summary>
    /// Shared by both overlays; true while either the pause menu or the inventory is open.
    /// </summary>
    public bool isPaused;
    public GameObject inventoryUIItems;
    public GameObject helmetButtonObject;
    public Text helmetButtonText;
    public GameObject helmetEquipped;
    public GameObject lighterButtonObject;
    public Text lighterButtonText;
    public GameObject lighterEquipped;
    public Text hornButtonText;
    public bool isTrip;
    
    void Start()
    {
        pauseMenuUI.SetActive(false);
        inventoryUI.SetActive(false);
        mapTabSelectedIcon.SetActive(false);
        menuCamera.SetActive(false);
        helmetButtonText.text = "";
        
    }

    // Update is called once per frame
    void Update()
    {
        // pause menu
        if (Input.GetKeyDown(KeyCode.P) || Input.GetKeyDown(KeyCode.Escape)) 
        {

            isPaused = !isPaused;

            if (isPaused)
            {
                ActivateMenu();
                // Looks up footstepAudioController on each toggle, so the player object must carry
                // that component.
                player.GetComponent<footstepAudioController>().enabled = false; // disable footsteps

            }
            else
            {
                // Both menus are closed, whichever one was open; DeactivateMenu comes last so its
                // trip time scale stays.
                DeactivateInventory();
                DeactivateMenu();
                player.GetComponent<footstepAudioController>().enabled = true; // enable footsteps
            }
            
        }
        // inventory menu
        if (Input.GetKeyDown(KeyCode.Tab ))
        {
            // Tab flips the same flag as P, so pressing Tab while the pause menu is open closes it
            // rather than opening the inventory.
            isPaused = !isPaused;
            
            if (isPaused)
            {
                ActivateInventory();
                player.GetComponent<footstepAudioController>().enabled = false;
            }
            else
            {
                DeactivateInventory();
                DeactivateMenu();
                player.GetComponent<footstepAudioController>().enabled = true;
            }
        }
    }

    void ActivateMenu()
    {
        pauseMenuUI.SetActive(true);
        // Audio is paused only by this menu; the inventory leaves it playing.
        AudioListener.pause = true;
        Time.timeScale = 0f;
        menuCamera.SetActive(true);
    }

    public void DeactivateMenu()
    {
        pauseMenuUI.SetActive(false);
        AudioListener.pause = false;
        // During a trip, unpausing restores a slowed time scale of 0.3 instead of normal speed 1.
        if (!isTrip)
        {
            Time.timeScale = 1f;
        }
        else
        {
            Time.timeScale = 0.3f;
        }
        
        menuCamera.SetActive(false);
    }

    void ActivateInventory()
    {
        // Opening always lands on the inventory tab, whichever tab was chosen last time.
        inventoryTabButton();
        inventoryUI.SetActive(true);
        Time.timeScale = 0f;
        menuCamera.SetActive(true);
        // After Start empties it, this class only ever sets the label here and never clears it, so
        // it stays once the helmet has been seen.
        if (player.GetComponent<itemsController>().helmetObtained)
        {
            helmetButtonText.text = "HELMET";
        }
    }

    void DeactivateInventory()
    {
        inventoryUI.SetActive(false);
        // Resets to 1 unconditionally; both key branches in Update call DeactivateMenu afterward
        // to apply the trip scale.
        Time.timeScale = 1f;
        menuCamera.SetActive(false);
    }

    /// <summary>
    /// Like the quest and inventory tab methods, sets all six shared panels and icons, so the
    /// outcome does not depend on the previous tab; it also clears the description.
    /// </summary>
    public void mapTabButton()
    {
        descriptionText.text = "";
        inventoryUIItems.SetActive(false);
        mapTabSelectedIcon.SetActive(true);
        inventoryTabSelectedIcon.SetActive(false);
        mapImage.SetActive(true);
        questTabSelectedIcon.SetActive(false);
        questUIItems.SetActive(false);
    }

    public void questTabButton()
    {
        descriptionText.text = "";
        inventoryUIItems.SetActive(false);
        mapTabSelectedIcon.SetActive(false);
        inventoryTabSelectedIcon.SetActive(false);
        mapImage.SetActive(false);
        questTabSelectedIcon.SetActive(true);
        questUIItems.SetActive(true);
    }
    
    /// <summary>
    /// Unlike the other two tabs, leaves descriptionText as it is.
    /// </summary>
    public void inventoryTabButton()
    {
        inventoryUIItems.SetActive(true);
        mapImage.SetActive(false);
        inventoryTabSelectedIcon.SetActive(true);
        mapTabSelectedIcon.SetActive(false);
        mapImage.SetActive(false);
        questTabSelectedIcon.SetActive(false);
        questUIItems.SetActive(false);
    }

    public void helmetButton()
    {
        if (player.GetComponent<itemsController>().helmetObtained == true)
        {
            // Toggles first and then reads helmetIsOn, so the equipped icon shows the state after
            // the toggle.
            player.GetComponent<itemsController>().helmetController();
            if (player.GetComponent<itemsController>().helmetIsOn == true)
            {
                helmetEquipped.SetActive(true);
                
            }
            else
            {
                helmetEquipped.SetActive(false);

            }
        }
        
        
    }

    public void lighterButton()
    {
        if (player.GetComponent<itemsController>().lighterObtained == true)
        {
            // Uses the same toggle-then-read order as the helmet, driven by lighterObtained and
            // lighterIsOn.
            player.GetComponent<itemsController>().lighterController();
            if (player.GetComponent<itemsController>().lighterIsOn == true)
            {
                lighterEquipped.SetActive(true);
                

            }
            else
            {
                lighterEquipped.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Controls, resume and quit form an icon group separate from the map, quest and inventory
    /// tabs.
    /// </summary>
    public void controlsTabButton()
    {

        controlsTabSelectedIcon.SetActive(true);
        controlsImage.SetActive(true);
        quitTabSelectedIcon.SetActive(false);
        resumeTabSelectedIcon.SetActive(false);
    }

    public void resumeTabButton()
    {
        resumeTabSelectedIcon.SetActive(true);
        // Unpauses as P does, so the next P or Escape pauses again.
        isPaused = false;
        DeactivateMenu();
        player.GetComponent<footstepAudioController>().enabled = true; // enable footsteps
        controlsTabSelectedIcon.SetActive(false);
        controlsImage.SetActive(false);
        quitTabSelectedIcon.SetActive(false);

        // readjust the mouse settings
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
    }
    
    public void quitTabButton()
    {
        controlsTabSelectedIcon.SetActive(false);
        controlsImage.SetActive(false);
        resumeTabSelectedIcon.SetActive(false);
        quitTabSelectedIcon.SetActive(true);
        
        // Application.Quit has no effect in the Unity editor, so there only the selected quit icon
        // changes.
        Application.Quit();
    }
}
