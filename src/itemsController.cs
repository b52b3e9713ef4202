using UnityEngine;

public class itemsController : MonoBehaviour
{
    public GameObject helmet;
    public GameObject player;
    public GameObject horn;
    public bool hornObtained; //indicates whether you have the horn. When true in pause menu you can interact with it
    public bool helmetIsOn; //indicates whether the helmet is on your head
    public bool helmetObtained; //indicates whether you have the helmet. When true in pause menu you can interact with it
    public bool lighterIsOn; //indicates whether the lighter is on in your hand
    public bool lighterObtained; //indicates whether you have the lighter. When true in pause menu you can interact with it
    public bool tapesObtained; //indicates whether you have the audio tape within the AE unit. When true in pause menu you can interact with it
    public bool AEUnitObtained;
    public bool OfferingObtained;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// The first call marks the helmet obtained and also puts it on; every later call toggles it.
    /// </summary>
    public void helmetController()
    {
        if (!helmetObtained)
        {
            helmetObtained = true;
        }
        // The else-if is always true when reached, so this works as a plain on/off toggle.
        if (!helmetIsOn) //if the helmet bool "helmetIsOn" is false, and you have pressed on the helmet item in the pause menu, activate helmet gameobject (takes place after initial enabling of helmet to make it unpausable at start)
        {
            helmet.SetActive(true);
            helmetIsOn = true;
        }
        else if (helmetIsOn) //if the helmet bool "helmetIsOn" is true, and you have pressed on the helmet item in the pause menu, make it false so it disables the helmet plane
        {
            // Only this state decides the helmet's visibility; nothing else here changes the
            // helmet object.
            helmet.SetActive(false);
            helmetIsOn = false;
        }
    }

    /// <summary>
    /// Like the helmet, the first call both obtains the lighter and turns it on; only the bool
    /// changes, and other scripts read it to show the flame.
    /// </summary>
    public void lighterController()
    {
        if (!lighterObtained) //if the lighter has not been obtained, do this to make the lighter item unpausable until collected
        {
            lighterObtained = true; //the lighter item will show up in the pause menu now
            
        }
        if (!lighterIsOn) //if the lighter bool "lighterIsOn" is false, and you have pressed on the lighter item in the pause menu, make it true so it turns the lighter on
        {
            lighterIsOn = true;
        }
        else if (lighterIsOn) //if the lighter bool "lighterIsOn" is true, and you have pressed on the lighter item in the pause menu, make it false so it turns the lighter off
        {
            lighterIsOn = false;
        }
    }

    /// <summary>
    /// Can only set obtained; calling it again changes nothing.
    /// </summary>
    public void hornController()
    {
        if (!hornObtained) //if the horn has not been obtained, do this to make the horn item unpausable until collected
        {
            hornObtained = true; //the horn item will show up in the pause menu now
            //you can interact with horn without turning anything on
        }
    }

    /// <summary>
    /// Setting is one-way; there is no path back to false here.
    /// </summary>
    public void tapesController()
    {
        if (!tapesObtained) //if the tapes have not been obtained, do this to allow for interaction with the tape item in AE unit
        {
            tapesObtained = true; //the tapes portion of the AE unit item will show up in the pause menu now
                                  //you can interact with tapes without turning anything on
        }
    }

    public void AEUnitController()
    {
        if (!AEUnitObtained) //if the AE unit has not been obtained, do this to allow for interaction with the AE item
        {
            AEUnitObtained = true; //the AE unit item will show up in the pause menu now
        }
    }
}
