using UnityEngine;

/// <summary>
/// Empty behaviour; both Unity callbacks do nothing.
/// </summary>
public class Pulsing : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
