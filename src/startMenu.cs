using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine;

/// <summary>
/// Title screen that locks and hides the cursor and starts or quits the game.
/// </summary>
public class startMenu : MonoBehaviour
{
    public Button playButton;
    // Start is called before the first frame update
    void Start()
    {
        // locks the cursor
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false; // hides cursor
    }

    // loads the next scene (the level)
    public void PlayGame ()
    {
        // Loads the scene at build index 1, so the level must be second in the build settings.
        SceneManager.LoadScene(1);
    }
    

    // quits game
    public void QuitGame ()
    {
        Application.Quit();
    }

}
