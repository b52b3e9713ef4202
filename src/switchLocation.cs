/*
 * Each trigger entry flips between two zones, showing one and hiding the other; Start assumes zone
 * A is the one showing.
 */
using UnityEngine;

public class switchLocation : MonoBehaviour

{

    public GameObject zoneA;
    public GameObject zoneB;
    public Terrain zoneATerrain;

    
    public bool zoneAisActive;

    // Start is called before the first frame update
    void Start()
    {
        zoneAisActive = true;
        zoneB.SetActive(false);
    }

    /// <summary>
    /// Any collider counts.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (zoneAisActive == true)
        {
            zoneB.SetActive(true);
            zoneA.SetActive(false);
            // A tree distance of 0 stops zone A's terrain from drawing trees; 5000 restores them.
            zoneATerrain.treeDistance = 0f;
            zoneAisActive = false;
        }
        else if (zoneAisActive == false)
        {
            zoneA.SetActive(true);
            zoneB.SetActive(false);
            zoneATerrain.treeDistance = 5000f;
            zoneAisActive = true;

        }
    }
}
