// Stand-in for the runner engine's classes that the game's scripts use, written from their callers
// in src/ alone.
using UnityEngine;

namespace MoreMountains.Tools
{
}

namespace MoreMountains.InfiniteRunnerEngine
{
    /// <summary>
    /// Picked when an object tagged Player runs into it; it then deactivates itself.
    /// </summary>
    public class PickableObject : MonoBehaviour
    {
        protected virtual void ObjectPicked()
        {
        }

        void OnCollisionEnter2D(Collision2D collision)
        {
            if (collision.gameObject.tag == "Player")
            {
                ObjectPicked();
                gameObject.SetActive(false);
            }
        }
    }

    public class GameManager : MonoBehaviour
    {
        public static GameManager Instance { get; private set; }
        public float Points { get; private set; }

        void Awake()
        {
            Instance = this;
        }

        public void AddPoints(float pointsToAdd)
        {
            Points += pointsToAdd;
        }

        public void Reset()
        {
            Points = 0;
        }
    }

    public class LevelManager : MonoBehaviour
    {
        public static LevelManager Instance { get; private set; }

        void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// A dead player is not killed again.
        /// </summary>
        public void KillCharacter(PlayableCharacter player)
        {
            if (player.gameObject.active)
            {
                player.gameObject.SetActive(false);
                Debug.Log(player.gameObject.name + " was killed.");
            }
        }
    }

    /// <summary>
    /// Marks the player's object.
    /// </summary>
    public class PlayableCharacter : MonoBehaviour
    {
    }

    public class MovingObject : MonoBehaviour
    {
        public float Speed;
        public float Acceleration;
    }
}
