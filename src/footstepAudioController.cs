using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class footstepAudioController : MonoBehaviour
{
    public AudioSource[] audioSources;
    public GameObject player;
    public float timeLower;
    public float timeUpper;
    private bool audioPlaying;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The audioPlaying flag ensures only one footstep coroutine runs at a time, so steps are
        // spaced by the random delay rather than played every frame.
        if (player.GetComponent<playerController>().isMoving && !audioPlaying) //if the player is moving, start the footstep audio!
        {
            StartCoroutine(footstepTiming());
        }
    }

    private IEnumerator footstepTiming()
    {
        audioPlaying = true;
        // Random.Range with ints excludes the upper bound, so any index from 0 to Length-1 can be
        // chosen; an empty array would throw.
        audioSources[Random.Range(0, audioSources.Length)].Play(); //play a random footstep audio from the array of sources
        // Float Range includes both ends; for example 0.3 and 0.5 gives a step every 0.3 to 0.5
        // seconds.
        float randomTimeChoice = Random.Range(timeLower, timeUpper); //randomise the speed of footstep audio between values controlled by devs in the inspector
        yield return new WaitForSeconds(randomTimeChoice);
        audioPlaying = false;
    }
}
