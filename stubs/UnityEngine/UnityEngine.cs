// Stand-in for the Unity engine: only the members that the game's scripts and the start call.
// Audio has no device here: playing and stopping print one line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine.Experimental.Rendering
{
}

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public override string ToString()
        {
            return name;
        }

        public static void Destroy(GameObject obj)
        {
            obj.destroyed = true;
        }

        public static void DontDestroyOnLoad(GameObject obj)
        {
            obj.dontDestroyOnLoad = true;
        }

        public static T FindObjectOfType<T>() where T : Component
        {
            return Host.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Host.StartCoroutine(this, routine);
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        internal bool dontDestroyOnLoad;

        public string tag = "Untagged";
        public bool active = true;
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Host.Add(this);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        internal bool alive
        {
            get { return !destroyed && (transform.parent == null || transform.parent.gameObject.alive); }
        }

        internal bool keptOnLoad
        {
            get { return dontDestroyOnLoad || (transform.parent != null && transform.parent.gameObject.keptOnLoad); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        /// <summary>
        /// A new behaviour's Awake runs at once.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour)
            {
                Host.Send(component as MonoBehaviour, "Awake");
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.OfType<T>().ToArray();
        }

        public static GameObject FindWithTag(string tag)
        {
            return Host.Objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindWithTag(tag);
        }
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 position;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }
                parentTransform = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
            }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioListener : Component
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1;

        public void Play()
        {
            Print("plays", clip, volume);
        }

        public void Stop()
        {
            Print("stops", clip, volume);
        }

        public void PlayOneShot(AudioClip shot, float volumeScale)
        {
            Print("plays once", shot, volume * volumeScale);
        }

        void Print(string action, AudioClip sound, float level)
        {
            Debug.Log("[audio] " + gameObject.name + " " + action + " " + (sound != null ? sound.name : "no clip") + " at volume " + level.ToString(CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// Values by key; Save writes them to the host's prefs file, which the next start reads.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        static string file;

        internal static void Load(string path)
        {
            file = path;
            values.Clear();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    int split = line.IndexOf('=');
                    values[line.Substring(0, split)] = line.Substring(split + 1);
                }
            }
        }

        public static float GetFloat(string key, float defaultValue)
        {
            float value;
            string saved;
            return values.TryGetValue(key, out saved) && float.TryParse(saved, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            string saved;
            return values.TryGetValue(key, out saved) && int.TryParse(saved, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static void Save()
        {
            File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum KeyCode
    {
        Space
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Host.IsDown(key);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }

        public static float Round(float f)
        {
            return (float)Math.Round(f);
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static int seed
        {
            set { generator = new System.Random(value); }
        }

        /// <summary>
        /// The maximum is excluded.
        /// </summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }

        /// <summary>
        /// The maximum is included.
        /// </summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * generator.Next(16777217) / 16777216f;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Host.QuitRequested = true;
        }

        public static void LoadLevel(string name)
        {
            Host.LoadScene(name);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TextAreaAttribute : Attribute
    {
        public TextAreaAttribute(int minLines, int maxLines)
        {
        }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }
}
