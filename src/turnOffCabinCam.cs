/*
 * Deactivates the assigned camera object when any collider enters this trigger, whatever that
 * collider is.
 */
using UnityEngine;

public class turnOffCabinCam : MonoBehaviour
{
    public GameObject cabinCam;

    void Start()
    {
        
    }


    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        cabinCam.SetActive(false);
    }
}
