using UnityEngine;
using MoreMountains.Tools;

namespace MoreMountains.InfiniteRunnerEngine
{	
	/// <summary>
	/// A class used to trigger a score update when hitting the zone this component has been placed on.
	/// </summary>
	public class Ideas : PickableObject 
	{

		public AudioClip GoodIdea;
		public AudioClip BadIdea;

		public float gapMinimum = -5f;
		public float gapMaximum = 5f;
		public float gapModifier = 1f;

		private void Start()
		{
			Vector3 startPosition = transform.position;
			// Shifts the spawn height by a random offset scaled by gapModifier. For example, a
			// roll of 3 with modifier 1 raises it by 3 units.
			startPosition.y += UnityEngine.Random.Range(gapMinimum, gapMaximum) * gapModifier;
			transform.position = startPosition;
		}

		/// <summary>
		/// When the object is picked, we tell our game_manager to add points to the score
		/// </summary>
		protected override void ObjectPicked()
		{
			// Any tag other than GoodPickUp counts as bad and subtracts one point.
			if (gameObject.tag == "GoodPickUp")
			{
				GameManager.Instance.AddPoints(1f);
				AudioManager.instance.PlaySound2D(GoodIdea);
			}
			else
			{
				GameManager.Instance.AddPoints(-1f);
				AudioManager.instance.PlaySound2D(BadIdea);
			}
		}
	}
}
