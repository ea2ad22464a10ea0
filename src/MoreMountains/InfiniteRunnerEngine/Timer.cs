using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MoreMountains.Tools;

namespace MoreMountains.InfiniteRunnerEngine
{	
	
	/// <summary>
	/// Countdown that starts after startDelay and kills the player once time drops below zero.
	/// </summary>
	public class Timer : MonoBehaviour
    {
        public float startDelay;
        public float time;
        public Text timerText;
        public Text timerLabel;

        private GameObject playerCharacterObject;
        private bool startTimer = false;

        // Start is called before the first frame update
        void Start()
        {
            StartCoroutine(WaitDelayTime());
        }

        // Update is called once per frame
        void Update()
        {
            // The player may spawn after this object, so it is searched for each frame until
            // found.
            if (playerCharacterObject == null)
            {
                // find player character game object
                playerCharacterObject = GameObject.FindGameObjectWithTag("Player");
            }

            if (startTimer)
            {
                // The displayed value is rounded, e.g. 2.6 shows 3 and 0.4 shows 0.
                if (time >= 0.0f)
                {
                    // tick the timer
                    time -= Time.deltaTime;

                    // update the timer text
                    timerText.text = Mathf.Round(time).ToString();
                }
                else
                {
                    // Without a player, or without a PlayableCharacter on it, the expired timer
                    // returns without acting.
                    if (playerCharacterObject == null)
                    {
                        return;
                    }

                    // kill the character
					PlayableCharacter character = playerCharacterObject.GetComponent<PlayableCharacter> ();
                    if (character == null)
                    {
                        return;
                    }

					// Once time is negative, this branch runs on every frame, not just once.
					LevelManager.Instance.KillCharacter(character);

                    // set text to 0
                    timerText.text = "0";
                }
            }
        }

        IEnumerator WaitDelayTime()
        {
            // give the player some leniency
            yield return new WaitForSeconds(startDelay);
            // The text and label are never hidden here, so they start in whatever state the scene
            // gives them.
            startTimer = true;

            // after awaiting the delay, we activate the timer gameobject and our label
            timerText.gameObject.SetActive(true);
            timerLabel.gameObject.SetActive(true);
        }
    }
}
