/*
 * On Start, chooses music from the exact, case-sensitive name of the active scene. Menu, level and
 * credits scenes stop the current music and play the theme clip, passing 2 as fade duration; intro
 * and extro scenes only stop the music, and any other name changes nothing but the logs. All of it
 * goes through the AudioManager instance, which must already exist from an earlier scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class MusicManager : MonoBehaviour
{
    //Music
    public AudioClip theme;

    void Start()
    {
        startSceneMusic();
    }

    void Update()
    {
    }

    /// <summary>
    /// Public, so it can be called again to pick music for the current scene.
    /// </summary>
    public void startSceneMusic()
    {
        Scene scene = SceneManager.GetActiveScene();
        Debug.Log("I try to play music for level " + scene);
        string sceneName = scene.name;
        Debug.Log(sceneName);


        if (sceneName == "Main_Menu")
        {
            if (AudioManager.instance != null)
            {

                AudioManager.instance.StopMusic();
            }

            AudioManager.instance.PlayMusic(theme, 2);
        }
        else if (sceneName == "Level_01_Intro")
        {
            // Intro scenes only silence the music.
            if (AudioManager.instance != null)
            {

                AudioManager.instance.StopMusic();
            }
        }
        else if (sceneName == "Level_01")
        {
            if (AudioManager.instance != null)
            {

                AudioManager.instance.StopMusic();
                // Stopping and playing again starts the theme from its beginning in each level.
                AudioManager.instance.PlayMusic(theme, 2);
            }
        }
        else if (sceneName == "Level_01_Extro")
        {
            if (AudioManager.instance != null)
            {

                AudioManager.instance.StopMusic();
            }
        }
        else if (sceneName == "Level_02_Intro")
        {
            if (AudioManager.instance != null)
            {

                AudioManager.instance.StopMusic();
            }

        }
        else if (sceneName == "Level_02")
        {
            if (AudioManager.instance != null)
            {

                AudioManager.instance.StopMusic();
                AudioManager.instance.PlayMusic(theme, 2);
            }
        }
        else if (sceneName == "Level_02_Extro")
        {
            if (AudioManager.instance != null)
            {

                AudioManager.instance.StopMusic();
            }
        }
        else if (sceneName == "Level_03_Intro")
        {
            if (AudioManager.instance != null)
            {

                AudioManager.instance.StopMusic();
            }

        }
        else if (sceneName == "Level_03")
        {
            if (AudioManager.instance != null)
            {

                AudioManager.instance.StopMusic();
                AudioManager.instance.PlayMusic(theme, 2);
            }
        }
        else if (sceneName == "Level_03_Extro")
        {
            if (AudioManager.instance != null)
            {

                AudioManager.instance.StopMusic();
            }
        }
        else if (sceneName == "credits")
        {
            if (AudioManager.instance != null)
            {

                AudioManager.instance.StopMusic();
                AudioManager.instance.PlayMusic(theme, 2);
            }
        }

        // Logged for every scene, including those where the music was only stopped.
        Debug.Log("I should play music clip " + theme + "for level " + sceneName);
    }
}
