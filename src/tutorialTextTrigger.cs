/*
 * Advances a tutorial chain: entering this trigger hides the current tutorial and, unless this is
 * the last one, shows the next.
 */
using UnityEngine;

public class tutorialTextTrigger : MonoBehaviour
{
    public GameObject currentTutorial, nextTutorial;
    public bool isNotLastTutorial;

    void Start()
    {
        
    }


    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        currentTutorial.SetActive(false);
        if (isNotLastTutorial == true)
        {
            nextTutorial.SetActive(true);
        }
    }
}
