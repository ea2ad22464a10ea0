using UnityEngine;

public class WinByTouch : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        Debug.Log(coll.gameObject.tag);
        // Any collider tagged Player ends the run by loading Level_02_Extro.
        if (coll.gameObject.tag == "Player")
        {
            Debug.Log("You won!");
            Application.LoadLevel("Level_02_Extro");
        }
        
    }
}
