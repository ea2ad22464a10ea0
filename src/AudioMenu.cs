/*
 * Ties three sliders to the shared AudioManager: Start copies the stored volumes into them, and
 * each setter sends one slider's value back through SetVolume, which saves it.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioMenu : MonoBehaviour
{
    /// <summary>
    /// Order is fixed: index 0 master, 1 music, 2 sfx, so at least three sliders are needed.
    /// </summary>
    public Slider[] volumeSliders;

    // Start is called before the first frame update
    void Start()
    {
        volumeSliders[0].value = AudioManager.instance.masterVolumePercent;
        volumeSliders[1].value = AudioManager.instance.musicVolumePercent;
        volumeSliders[2].value = AudioManager.instance.sfxVolumePercent;
        Debug.Log("Volume Sliders should have loaded the parameters which were set up before: master slider: " + volumeSliders[0].value + ", music slider: " + volumeSliders[1].value + ", sfx slider: " + volumeSliders[2].value);
    }

    public void SetMasterVolume()
    {
        AudioManager.instance.SetVolume(volumeSliders[0].value, AudioManager.AudioChannel.Master);
    }

    public void SetMusicVolume()
    {
        AudioManager.instance.SetVolume(volumeSliders[1].value, AudioManager.AudioChannel.Music);
    }

    public void SetSfxVolume()
    {
        AudioManager.instance.SetVolume(volumeSliders[2].value, AudioManager.AudioChannel.Sfx);
    }
}
