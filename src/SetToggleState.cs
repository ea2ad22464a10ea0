/*
 * Turns its Toggle on at start when its assigned degree matches the stored difficulty; otherwise
 * the toggle keeps its scene state.
 */
using System.Runtime.ExceptionServices;
using UnityEngine;
using UnityEngine.UI;

public class SetToggleState : MonoBehaviour
{
    Toggle thisToggle;
    int difficultyDegree;
    public int myDifficultyDegree;

    // Start is called before the first frame update
    void Start()
    {
        thisToggle = GetComponent<Toggle>();
        difficultyDegree = SettingsManager.instance.difficultyDegree;
        if(myDifficultyDegree == difficultyDegree)
        {
            thisToggle.isOn = true;
        }
    }
}
