/*
 * Keeps one audio object alive across scene loads that plays looping music and one-shot sound
 * effects at volumes stored in PlayerPrefs. Awake claims the static instance, reads the master,
 * sfx and music percentages and builds two looping music sources and one sfx source as children.
 * Each effective volume is a channel percentage times master, so master 0.5 and music 0.8 play
 * music at 0.4. SetVolume changes one channel, reapplies the music volume and saves all three
 * values.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public enum AudioChannel { Master, Sfx, Music };

    public float masterVolumePercent { get; private set; }
    public float sfxVolumePercent { get; private set; }
    public float musicVolumePercent { get; private set; }

    AudioSource sfxSource;
    AudioSource[] musicSources;
    int activeMusicSourceIndex;

    /// <summary>
    /// Other scripts reach the manager only through this field, so it must have run Awake before
    /// they use it.
    /// </summary>
    public static AudioManager instance;
    Transform audioListener;

    void Awake()
    {
        // manage singleton
        if (instance != null)
        {
            // A later copy removes its own object, so the first manager and its children persist.
            Destroy(gameObject);
        }
        else
        {
            instance = this;

            DontDestroyOnLoad(gameObject);
        }

        // A missing key yields 1, full volume, on first run.
        masterVolumePercent = PlayerPrefs.GetFloat("master_vol", 1);
        sfxVolumePercent = PlayerPrefs.GetFloat("sfx_vol", 1);
        musicVolumePercent = PlayerPrefs.GetFloat("music_vol", 1);

        musicSources = new AudioSource[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject newMusicSource = new GameObject("MusicSource " + (i + 1));
            musicSources[i] = newMusicSource.AddComponent<AudioSource>();
            musicSources[i].loop = true;
            musicSources[i].volume = musicVolumePercent * masterVolumePercent;
            newMusicSource.transform.parent = transform;
        }


        // Requires an AudioListener in the scene when Awake runs; otherwise reading its transform
        // throws.
        audioListener = FindObjectOfType<AudioListener>().transform;
        GameObject sfxObject = new GameObject("SfxSource");
        sfxSource = sfxObject.AddComponent<AudioSource>();
        sfxObject.transform.parent = transform;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            Debug.Log("masterVolumePercent= " + masterVolumePercent + ", sfxVolumePercent = " + sfxVolumePercent + ", musicVolumePercent " + musicVolumePercent);
        }
    }

    public void PlayMusic(AudioClip clip, float fadeDuration = 1)
    {
        musicSources[0].clip = clip;
        musicSources[0].Play();
        Debug.Log("music player is playing the clip" + musicSources[0].clip + " with volume " + musicSources[0].volume);
    }

    public void StopMusic()
    {
        musicSources[0].Stop();
    }

    public void PlaySound2D(AudioClip clip)
    {
        if (clip != null)
        {
            // The one-shot volume is fixed at play time, so a later SetVolume call doesn't change
            // sounds already playing.
            sfxSource.PlayOneShot(clip, sfxVolumePercent * masterVolumePercent);
        }
    }

    IEnumerator FadeMusicSamples(float duration)
    {
        float percent = 0;

        while (percent < 1)
        {
            // percent grows by deltaTime/duration each frame; with duration 2 it reaches 1 after
            // about 2 seconds and the loop ends, Lerp clamping any overshoot.
            percent += Time.deltaTime * 1 / duration;
            musicSources[activeMusicSourceIndex].volume = Mathf.Lerp(0, musicVolumePercent * masterVolumePercent, percent);
            musicSources[1 - activeMusicSourceIndex].volume = Mathf.Lerp(musicVolumePercent * masterVolumePercent, 0, percent);
            yield return null;
        }
    }

    public void SetVolume(float volumePercent, AudioChannel channel)
    {
        switch (channel)
        {
            case AudioChannel.Master:
                masterVolumePercent = volumePercent;
                break;
            case AudioChannel.Sfx:
                sfxVolumePercent = volumePercent;
                break;
            case AudioChannel.Music:
                musicVolumePercent = volumePercent;
                break;
        }

        // Both music sources are recomputed on any channel change, since master scales music too.
        musicSources[0].volume = musicVolumePercent * masterVolumePercent;
        musicSources[1].volume = musicVolumePercent * masterVolumePercent;

        PlayerPrefs.SetFloat("master_vol", masterVolumePercent);
        PlayerPrefs.SetFloat("sfx_vol", sfxVolumePercent);
        PlayerPrefs.SetFloat("music_vol", musicVolumePercent);

        Debug.Log("Volume is saved: master " + masterVolumePercent + ", music: " + musicVolumePercent + ", sfx: " + sfxVolumePercent);

        // Writes PlayerPrefs to disk now rather than waiting for a normal quit.
        PlayerPrefs.Save();
    }
}
