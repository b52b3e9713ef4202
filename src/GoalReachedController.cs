using UnityEngine;
using UnityEngine.UI;

//description: shows the text of a goal the player has reached on the HUD, the way
//locationNameNoEnable shows the name of a location.

public class GoalReachedController : MonoBehaviour
{
    [SerializeField] Animator goalTextController; //animator for the goal text that pops up
    public Text goalTextObject;

    public void GoalReached(string goalText)
    {
        goalTextObject.text = goalText;
        goalTextController.SetTrigger("goalOn");
    }
}
