/*
 * Moves the chaser along x: StepCloser adds 2 per call, and MoveBack restores the position
 * recorded in Start.
 */
using System.Collections;
using System.Collections.Generic;
using MoreMountains.InfiniteRunnerEngine;
using UnityEngine;

public class RunningBoss : MonoBehaviour
{
    public float stepForward;
    public float breakCountDown;
    public float chasingAccel;
    public MovingObject myScript;

    private Vector3 startingPosition;

    // Start is called before the first frame update
    void Start()
    {
        // Replaces any Inspector value with the MovingObject on this same object.
        myScript = gameObject.GetComponent<MovingObject> ();
        startingPosition = transform.position;
    }

    public void StepCloser() {
        // E.g. three calls from x = -10 put it at -4; only MoveBack undoes them.
        transform.position = new Vector3(transform.position.x + 2, transform.position.y, transform.position.z);
    }

    IEnumerator StopAcceleration(float waitingTime)
    {
       yield return new WaitForSeconds(waitingTime);
       myScript.Speed = 0;
       myScript.Acceleration = 0;
    }

    public void MoveBack()
    {
        transform.position = startingPosition;
    }


}
