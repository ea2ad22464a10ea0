using System;
using UnityEngine;

public class Lantern : MonoBehaviour
{

    public GameObject goodPoster;
    public GameObject badPoster;

    // Start is called before the first frame update
    void Start()
    {
        // Integer Range excludes 2, so each poster appears half the time.
        int randomFace = UnityEngine.Random.Range(0, 2);
        if (randomFace == 0)
        {
            goodPoster.active = true;
        }
        else
        {
            badPoster.active = true;
        }
    }
}
