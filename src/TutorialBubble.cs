using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MoreMountains.InfiniteRunnerEngine;
using UnityEngine.Experimental.Rendering;

public class TutorialBubble : MonoBehaviour
{
    public float startDelay;


    private GameObject player;
    private GameObject tutorialBubble;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(WaitDelayTime());
    }

    /// <summary>
    /// Waits startDelay so the player object exists. The bubble must be the player's first child.
    /// </summary>
    IEnumerator WaitDelayTime()
    {
        // without the delay, the component could not be found
        // on the gameobject at the beginning

        Debug.Log("I am finished waiting");

        yield return new WaitForSeconds(startDelay);

        player = GameObject.FindGameObjectWithTag("Player");


        if (player != null)
        {
            // GetChild(0) throws if the player has no children.
            tutorialBubble = player.transform.GetChild(0).gameObject;
        } else {
            Debug.Log("TutorialBubble: There was no player to find.");
        }

        if (tutorialBubble != null)
        {
            tutorialBubble.active = true;
        }
        // The bubble stays visible for 5 seconds, then is hidden if it was found.
        StartCoroutine(WaitDeactivateTime());
    }

    IEnumerator WaitDeactivateTime()
    {
        yield return new WaitForSeconds(5); // waits for 5 seconds
        if (tutorialBubble != null)
        {
            tutorialBubble.active = false;
        }
    }
}
