using UnityEngine;

//description: moves the player with the Horizontal and Vertical axes (WASD or the left stick).
//other scripts switch this off to take control away from the player.

public class playerController : MonoBehaviour
{
    public float speed; //how fast the player walks, set in the inspector
    public bool isMoving; //true while the player moves, read by the footstep audio
    public GameObject currentCamera; //the fixed camera that shows the player now, switched by the room cameras

    // Update is called once per frame
    void Update()
    {
        Vector3 move = new Vector3(Input.GetAxis("Horizontal"), 0f, Input.GetAxis("Vertical"));
        isMoving = move.x != 0 || move.z != 0;
        transform.position = transform.position + move * speed * Time.deltaTime;
    }
}
