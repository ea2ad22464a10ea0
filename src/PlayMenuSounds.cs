/*
 * Forwards a given clip to the shared sound-effect source.
 */
using UnityEngine;

public class PlayMenuSounds : MonoBehaviour
{
    public void PlaySound(AudioClip _audioClip)
    {
        AudioManager.instance.PlaySound2D(_audioClip);
    }
}
