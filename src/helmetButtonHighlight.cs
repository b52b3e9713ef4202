/*
 * When the helmet inventory button is selected, shows the helmet description if the player's
 * itemsController has helmetObtained set, and blanks the text otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class helmetButtonHighlight : MonoBehaviour, ISelectHandler
{
    public Text descriptionText;
    public bool isSelected;
    public GameObject player;
    public void OnSelect(BaseEventData eventData)
    {
        if (player.GetComponent<itemsController>().helmetObtained)
        {
            descriptionText.text = "A PROTECTIVE HELMET AND BREATHING APPARATUS.";
        }
        else
        {
            descriptionText.text = "";
        }
    }
}
