using UnityEngine;
using UnityEngine.UI;

public class locationNameNoEnable : MonoBehaviour
{
    [SerializeField] Animator locationTextController;
    public string locationText;
    public Text locationTextObject;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// The caption replays each time the player enters, because nothing disables this trigger.
    /// </summary>
    void OnTriggerEnter(Collider other) //when character hits the trigger box, do the following:
    {
        if (other.tag == "Player")
        {
            locationTextObject.text = locationText;
            locationTextController.SetTrigger("locationOn");
        }
    }
}
