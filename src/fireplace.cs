using UnityEngine;

public class fireplace : MonoBehaviour
{
    public GameObject firePlace;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void LightFire()
    {
        firePlace.SetActive(true);
        // Moving to layer 0 stops the fireplace being interacted with again after it is lit.
        gameObject.layer = 0;
    }
}
