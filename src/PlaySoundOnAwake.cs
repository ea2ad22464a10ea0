using UnityEngine;

public class PlaySoundOnAwake: MonoBehaviour
{
    public AudioClip clip;
    // Start is called before the first frame update
    void Start()
    {
        // Runs in Start rather than Awake, so singleton Awake calls have already set the instance.
        AudioManager.instance.PlaySound2D(clip);
    }

}
