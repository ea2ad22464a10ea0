using UnityEngine;

public class ActivateCorrectSpawner : MonoBehaviour
{
    public GameObject NormalLevelSpawner;
    public GameObject HardLevelSpawner;

    // Start is called before the first frame update
    void Start()
    {
        if(SettingsManager.instance.difficultyDegree == 1)
        {
            NormalLevelSpawner.active = true;
        }
        else
        {
            HardLevelSpawner.active = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
