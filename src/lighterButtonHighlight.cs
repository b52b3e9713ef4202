using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class lighterButtonHighlight : MonoBehaviour, ISelectHandler
{
    public Text descriptionText;
    public bool isSelected;
    public GameObject player;
    public void OnSelect(BaseEventData eventData)
    {
        Debug.Log("lighterSelected");
        // Clears the description when the lighter is not yet obtained, so the empty slot shows no
        // text.
        if (player.GetComponent<itemsController>().lighterObtained)
        {
            descriptionText.text = "A METAL FLIP LIGHTER.";
        }
        else
        {
            descriptionText.text = "";
        }
    }
}
