/*
 * Loads a scene by build index 0.05 seconds after the call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadSceneOnClick : MonoBehaviour
{
    public void LoadByIndex(int sceneIndex)
    {
        StartCoroutine(LoadSceneAfterSeconds(sceneIndex));
    }

    IEnumerator LoadSceneAfterSeconds(int _sceneIndex)
    {
        // WaitForSeconds uses scaled time, so with Time.timeScale at 0 the load never runs.
        yield return new WaitForSeconds(0.05f) ;
        SceneManager.LoadScene(_sceneIndex);
    }

}
