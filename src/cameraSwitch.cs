/*
 * Swaps to cameraOne while an object tagged Player is inside this trigger, and back to
 * primaryCamera when it leaves.
 */
using UnityEngine;

public class cameraSwitch : MonoBehaviour
{
    public GameObject cameraOne;
    public GameObject primaryCamera;
    
    // Start is called before the first frame update
    void Start()
    {
        cameraOne.SetActive(false);
        primaryCamera.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Colliders with any other tag are ignored on both enter and exit, so only the player changes
    /// cameras.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            cameraOne.SetActive(true);
            primaryCamera.SetActive(false);
        }
        
        
        
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            cameraOne.SetActive(false);
            primaryCamera.SetActive(true);
        }
    }
}
