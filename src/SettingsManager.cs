/*
 * Persistent singleton holding the difficulty degree and gameplay values derived from it. Awake
 * loads the degree and derives the values; SetDifficultyDegree stores, re-derives and saves.
 */
using UnityEngine;

public class SettingsManager : MonoBehaviour
{
    public static SettingsManager instance;
    public int difficultyDegree;
    public int pointsToDriveBossBack;
    public float levelSpeedUpModifier;


    void Awake()
    {
        // manage singleton
        if (instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            instance = this;

            DontDestroyOnLoad(gameObject);
        }


        // A missing key yields degree 1 on first run.
        difficultyDegree = PlayerPrefs.GetInt("difficulty_degree", 1);
        Debug.Log("Difficulty Degree was loaded as " + difficultyDegree);
        UpdateGameplayValues();
    }

    public void SetDifficultyDegree(int _difficultyDegree)
    {
        difficultyDegree = _difficultyDegree;

        PlayerPrefs.SetInt("difficulty_degree", difficultyDegree);

        Debug.Log("Difficulty Degree was set to " + difficultyDegree);
        UpdateGameplayValues();
        PlayerPrefs.Save();
    }

    public void UpdateGameplayValues()
    {
        // Degree 1 needs 10 points with no speed-up, degree 2 needs 15 with modifier 1; any other
        // degree leaves both fields unchanged.
        if (difficultyDegree == 1)
        {
            pointsToDriveBossBack = 10;
            levelSpeedUpModifier = 0f;
        }
        else if (difficultyDegree == 2)
        {
            pointsToDriveBossBack = 15;
            levelSpeedUpModifier = 1f;
        }

    }
}
