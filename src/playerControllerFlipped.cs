using UnityEngine;

//description: the player's movement during the trip underground, with both axes flipped.
//teleportToTrip switches it on after the teleport, and the return switches it off again.

public class playerControllerFlipped : MonoBehaviour
{
    public float speed; //how fast the player walks, set in the inspector

    // Update is called once per frame
    void Update()
    {
        Vector3 move = new Vector3(-Input.GetAxis("Horizontal"), 0f, -Input.GetAxis("Vertical"));
        transform.position = transform.position + move * speed * Time.deltaTime;
    }
}
