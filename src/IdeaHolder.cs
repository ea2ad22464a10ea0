/*
 * Activates either goodIdea or badIdea at start, with equal odds.
 */
using System;
using UnityEngine;

public class IdeaHolder : MonoBehaviour
{
    public GameObject goodIdea;
    public GameObject badIdea;

    // Start is called before the first frame update
    void Start()
    {
        // Integer Range excludes its upper bound, giving only 0 or 1.
        int randomFace = UnityEngine.Random.Range(0, 2);
        Debug.Log(randomFace);
        if (randomFace == 0)
        {
            goodIdea.active = true;
        }
        else
        {
            badIdea.active = true;
        }
    }
}
