/*
 * Opens the final area door. finalAreaDoorTrigger starts a coroutine that reveals the key, sets
 * the "finalDoorOpen" animator bool, and plays the door sound for ten seconds before stopping it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class finalAreaDoor : MonoBehaviour
{
    [SerializeField] Animator doorAnimationController;
    public AudioSource caveDoorSound;
    public GameObject key;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void finalAreaDoorTrigger()
    {
        StartCoroutine(finalAreaDoorTriggerTiming());
    }

    private IEnumerator finalAreaDoorTriggerTiming()
    {
                key.SetActive(true);
                // Layer 2 is Unity's built-in Ignore Raycast layer, so raycasts no longer hit the
                // door once it opens.
                gameObject.layer = 2;
                doorAnimationController.SetBool("finalDoorOpen", true);
                caveDoorSound.Play();
                yield return new WaitForSeconds(10f);
                caveDoorSound.Stop();
                
    }
}
