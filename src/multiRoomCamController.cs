using UnityEngine;

public class multiRoomCamController : MonoBehaviour
{
    public GameObject player;
    public GameObject cameraOne; //these are lerp (fixed point) cameras, so you can see inside a room through a window, but from a fixed angle
    /// <summary>
    /// Starts hidden so only a trigger entry shows this fixed camera.
    /// </summary>
    void Start()
    {
        cameraOne.SetActive(false);
    }

    
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            // Always activated on entry; the old camera is switched off only when it differs, so
            // re-entering keeps this one on.
            cameraOne.SetActive(true);
            if (player.GetComponent<playerController>().currentCamera != cameraOne)
            {
                // Assumes currentCamera is already set; if it were null this would throw.
                player.GetComponent<playerController>().currentCamera.SetActive(false);
                player.GetComponent<playerController>().currentCamera = cameraOne;
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
    }
}
