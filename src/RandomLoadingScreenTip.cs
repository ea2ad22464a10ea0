using System;
using UnityEngine;
using UnityEngine.UI;

public class RandomLoadingScreenTip : MonoBehaviour
{
    private Text text;
    private int rand;

    [TextArea(3, 10)]
    public string[] randomText = {
        "Tipp 1",
        "Tipp 2",
    };
    
    void Awake()
    {
        // Reseeds the generator from the current millisecond, a value from 0 to 999.
        UnityEngine.Random.seed = DateTime.Now.Millisecond;
    }

    // Start is called before the first frame update
    void Start()
    {
        // Only indices 0 and 1 can be picked, so the array needs at least two entries.
        int randomFace = UnityEngine.Random.Range(0, 2);
        text = GetComponent<Text>();
        text.text = randomText[randomFace];
        Debug.Log(randomFace);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
