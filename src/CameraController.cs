/*
 * Moves this object's camera toward a target Transform for five seconds, or snaps it back to a
 * position recorded at Start. Both public methods start the same MoveCamera coroutine and differ
 * only in the reverse flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraController : MonoBehaviour
{
    public Transform originalView;
    public Transform newView;
    public float transitionSpeed;

    public Vector3 originalValue;

    void Start()
    {
        // Vector3 is a value type, so later moves of originalView leave this return point
        // unchanged.
        originalValue = new Vector3(originalView.position.x, originalView.position.y, originalView.position.z);
    }

    public void startCameraMove(Transform newPosition)
    {
        StartCoroutine(MoveCamera(newPosition, 5, false));
    }
    
    public void startCameraMoveReturn(Transform newPosition)
    {
        StartCoroutine(MoveCamera(newPosition, 5, true));
    }

    public IEnumerator MoveCamera(Transform target, float overTime, bool isReverse)
    {
        
        var startTime = Time.time;
        if (!isReverse)
        {
            while (Time.time < startTime + overTime)
            {
                // Each frame closes part of the remaining way from where the camera is now; the
                // snap after 5 seconds finishes the move.
                transform.position = Vector3.Lerp(transform.position, target.position, Time.deltaTime * transitionSpeed);
                yield return null;
            }

            transform.position = target.position;

        }
        // handles the return function
        else
        {
            // Reverse ignores target and overTime and jumps back in a single frame.
            transform.position = originalValue;
        }
    }
}
