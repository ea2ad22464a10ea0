using UnityEngine;
using MoreMountains.Tools;

namespace MoreMountains.InfiniteRunnerEngine
{	
	/// <summary>
	/// A class used to trigger a score update when hitting the zone this component has been placed on.
	/// </summary>
	public class LanternPosters : PickableObject 
	{

		public GameObject damagedPoster;
		public GameObject chaser;

		public AudioClip paperSound;
		public AudioClip gaspSound;

		public float gapMinimum = -5f;
		public float gapMaximum = 5f;
		public float gapModifier = 1f;

		private void Start()
		{
			Vector3 startPosition = transform.position;
			startPosition.y += UnityEngine.Random.Range(gapMinimum, gapMaximum) * gapModifier;
			transform.position = startPosition;
			// The damaged poster moves to the same offset, so it appears exactly where the intact
			// one was.
			damagedPoster.transform.position = startPosition;

			// An object tagged Chaser with a RunningBoss component is required when a poster is
			// picked.
			chaser = GameObject.FindWithTag("Chaser");
		}

		/// <summary>
		/// When the object is picked, we tell our game_manager to add points to the score
		/// </summary>
		protected override void ObjectPicked()
		{
			damagedPoster.gameObject.active = true;

			if(paperSound != null) {
				AudioManager.instance.PlaySound2D(paperSound);
			}

			if (gameObject.tag == "GoodPickUp")
			{
				GameManager.Instance.AddPoints(1f);
				// The boss is driven back only when the score lands exactly on the threshold, not
				// on every point after it.
				if (GameManager.Instance.Points == SettingsManager.instance.pointsToDriveBossBack) {
                    chaser.GetComponent<RunningBoss>().MoveBack();
                }
			}
			else
			{	
				AudioManager.instance.PlaySound2D(gaspSound);
				// On difficulty 2, a bad poster also resets the game manager before the boss steps
				// closer.
				if (SettingsManager.instance.difficultyDegree == 2) {
					GameManager.Instance.Reset();
				}
				chaser.GetComponent<RunningBoss>().StepCloser();
			}
		}
	}
}
