using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Burns an oil spill: lighter sound, then fire, then the spill is removed after seven more
/// seconds.
/// </summary>
public class oilSpill : MonoBehaviour
{
    
    public GameObject fireParticleSystem;
    public GameObject oilSpills;
    public GameObject oilSpillTotal;
    public GameObject player;
    public AudioSource fire;
    public AudioSource lighter;
    
    void Start()
    {
        
    }

    
    void Update()
    {
        
    }


    public void burnOil()
    {
        StartCoroutine(burnOilTiming());
        // Runs before the coroutine's first wait, so the spill cannot be lit a second time.
        gameObject.layer = 0; // delete the oil spill as an object
    }

    IEnumerator burnOilTiming()
    {

        lighter.Play();
        // Total length is 8 seconds: 1 second for the lighter, then 7 seconds of fire.
        yield return new WaitForSeconds(1);
        fireParticleSystem.SetActive(true);
        fire.Play();
        yield return new WaitForSeconds(7);
        oilSpills.SetActive(false); // delete the death-trap oil
        fire.Stop();
        oilSpillTotal.SetActive(false); // get rid of the model after 7 seconds

        // oil spill is now gone!
    }
}
