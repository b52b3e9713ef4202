/*
 * When the horn inventory button is selected, shows the horn's description only if
 * itemsController.hornObtained is true for the player; otherwise the shared description text is
 * cleared.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class hornButtonHighlight : MonoBehaviour, ISelectHandler
{
    public Text descriptionText;
    public bool isSelected;
    public GameObject player;
    public void OnSelect(BaseEventData eventData)
    {
        if (player.GetComponent<itemsController>().hornObtained)
        {
            descriptionText.text = "A SCULPTURE CARVED OUT OF OBSIDIAN. IT APPEARS TO BE SOME KIND OF RELIGIOUS OFFERING.";
        }
        else
        {
            descriptionText.text = "";
        }
    }
}
