/*
 * Runs a timed sacrifice sequence on any trigger entry: the break animation at once, the blood
 * stream at 4 seconds and the pull at 6.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sacrificeAnimation : MonoBehaviour
{
    [SerializeField]
    private Animator sacrificeNPCAnimationController;
    [SerializeField]
    private Animator sacrificeHolderAnimationController;

    public GameObject bloodStream;
    
    
    
    void Start()
    {
        
    }

    
    void Update()
    {
        
    }

    /// <summary>
    /// There is no tag check, so each entry by any collider starts another overlapping sequence.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        StartCoroutine(sacrificeSequenceTiming());
    }

    IEnumerator sacrificeSequenceTiming()
    {
        // at +=4 seconds after sacrifice sequence begins, the breaking happens
        sacrificeNPCAnimationController.SetTrigger("initiateBreak");

        // WaitForSeconds counts scaled time, so pausing with timeScale 0 holds the sequence.
        yield return new WaitForSeconds(4f);

        bloodStream.SetActive(true);

        // at += 6 seconds it switches to pulling sacrifice
        yield return new WaitForSeconds(2f);

        sacrificeHolderAnimationController.SetTrigger("startPull");
        
    }
}
