/*
 * Activates the assigned object when any collider enters this trigger; nothing filters what
 * entered.
 */
using UnityEngine;

public class triggertripchurch : MonoBehaviour
{
    public GameObject stuffToEnable;

    void Start()
    {
        
    }


    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        stuffToEnable.SetActive(true);
    }
}
