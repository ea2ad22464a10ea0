using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class QuitGame : MonoBehaviour
{
    public void Quit()
    {
        StartCoroutine(QuitAfterSeconds());
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    IEnumerator QuitAfterSeconds()
    {
        // Quitting waits 1.2 seconds. Application.Quit has no effect inside the editor.
        yield return new WaitForSeconds(1.2f);
        Application.Quit();
    }


}
