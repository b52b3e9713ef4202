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
        // There is no else branch, so when the lighter is missing the previous item's description
        // stays on screen.
        if (player.GetComponent<itemsController>().lighterObtained)
        {
            descriptionText.text = "A METAL FLIP LIGHTER.";
        }
    }
}
