using UnityEngine;

//description: the zone box around an area. The area's objects and terrain are only on while the
//player is inside. Switch this script off to keep the area as it is.

public class enableArea : MonoBehaviour
{
    public GameObject areaObjects;
    public GameObject areaTerrain;

    void OnTriggerEnter(Collider other)
    {
        if (enabled && other.tag == "Player")
        {
            areaObjects.SetActive(true);
            areaTerrain.SetActive(true);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (enabled && other.tag == "Player")
        {
            areaObjects.SetActive(false);
            areaTerrain.SetActive(false);
        }
    }
}
