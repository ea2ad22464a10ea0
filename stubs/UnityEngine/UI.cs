// Stand-in for Unity's UnityEngine.UI: the three UI components the game's scripts read and set.
namespace UnityEngine.UI
{
    public class Slider : Component
    {
        public float value;
    }

    public class Text : Component
    {
        public string text;
    }

    public class Toggle : Component
    {
        public bool isOn;
    }
}
