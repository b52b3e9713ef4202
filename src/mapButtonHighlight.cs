/*
 * When the map inventory button is selected, sets isSelected, turns on its highlight object, and
 * clears the shared description text, so no other item's description stays on screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class mapButtonHighlight : MonoBehaviour, ISelectHandler
{
    public GameObject highlightObject;
    public Text descriptionText; //the inventory screen description text
    public bool isSelected;
    
    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnSelect(BaseEventData eventData)
    {
        Debug.Log("selected");
        isSelected = true;
        highlightButton();
        descriptionText.text = "";
    }
    void highlightButton()
    {
        highlightObject.SetActive(true);
    }
    
    void unHighlightButton()
    {
        highlightObject.SetActive(false);
    }
}
