/*
 * Passes the given degree to SettingsManager, which saves it.
 */
using UnityEngine;

public class SetDifficulty : MonoBehaviour
{
    public void SetDifficultyDegree(int _difficultyValue)
    {
        SettingsManager.instance.SetDifficultyDegree(_difficultyValue);


    }

}
