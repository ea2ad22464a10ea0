/*
 * Each method plays one assigned clip through the shared sfx source; unassigned clips are skipped
 * by PlaySound2D.
 */
using UnityEngine;

public class PlayCutsceneSound : MonoBehaviour
{
    public AudioClip Sound01;
    public AudioClip Sound02;
    public AudioClip Sound03;

    public void PlaySound01()
    {
        AudioManager.instance.PlaySound2D(Sound01);
    }

    public void PlaySound02()
    {
        AudioManager.instance.PlaySound2D(Sound02);
    }

    public void PlaySound03()
    {
        AudioManager.instance.PlaySound2D(Sound03);
    }
}
