// The start: plays the host's part for the game's scripts. It builds each scene's objects, runs the
// frames and passes on the player's typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using MoreMountains.InfiniteRunnerEngine;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    const float Step = 0.02f;

    static readonly string[] scenes = { "Main_Menu", "Level_01_Intro", "Level_01", "Level_01_Extro", "Level_02_Intro", "Level_02", "Level_02_Extro", "Level_03_Intro", "Level_03", "Level_03_Extro", "credits" };

    // Blank placeholders for the game's sounds.
    static readonly Dictionary<string, AudioClip> clips = "theme click good bad paper gasp cut1 cut2 cut3 start".Split(' ').ToDictionary(name => name, name => new AudioClip { name = name });

    public static void Main(string[] args)
    {
        Begin("PlayerPrefs.txt", args.Length > 0 ? args[0] : "0");
        string line;
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
        if (Host.QuitRequested)
        {
            Console.WriteLine("The game has quit.");
        }
    }

    /// <summary>
    /// Loads the scene, given by build index or name, and runs its first frame.
    /// </summary>
    public static void Begin(string prefsFile, string scene)
    {
        Host.Begin(prefsFile, scenes, Build);
        int index;
        if (int.TryParse(scene, out index))
        {
            Host.LoadScene(index);
        }
        else
        {
            Host.LoadScene(scene);
        }
        Host.Frame(Step);
    }

    /// <summary>
    /// Carries out one typed command, then runs one frame.
    /// </summary>
    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            Carry(words);
        }
        catch (Exception e)
        {
            Console.WriteLine("Can't carry out '" + line + "': " + e.Message);
        }
        Host.Frame(Step);
    }

    static void Carry(string[] words)
    {
        switch (words.Length > 0 ? words[0] : "")
        {
            case "wait":
                for (int frames = (int)Math.Round(Number(words[1]) / Step); frames > 0 && !Host.QuitRequested; frames--)
                {
                    Host.Frame(Step);
                }
                break;
            case "click":
                Click(Find(words[1]), words[2], words.Length > 3 ? words[3] : null);
                break;
            case "slide":
                Find(words[1]).GetComponent<Slider>().value = Number(words[2]);
                break;
            case "key":
                Host.PressKey(Enum.Parse<KeyCode>(words[1]));
                break;
            case "touch":
                Host.Collide(Find(words[1]), Find("Player"));
                break;
            case "show":
                Show();
                break;
            default:
                throw new ArgumentException("unknown command");
        }
    }

    /// <summary>
    /// What a button or an animation event does: calls a public method of a behaviour on target.
    /// </summary>
    static void Click(GameObject target, string methodName, string argument)
    {
        MonoBehaviour behaviour = target.GetComponents<MonoBehaviour>().FirstOrDefault(b => b.GetType().GetMethod(methodName) != null);
        if (behaviour == null)
        {
            throw new ArgumentException(target.name + " has no method " + methodName);
        }
        MethodInfo method = behaviour.GetType().GetMethod(methodName);
        object[] arguments = method.GetParameters().Select(p => Argument(p.ParameterType, argument)).ToArray();
        method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null);
    }

    static object Argument(Type type, string text)
    {
        if (type == typeof(int))
        {
            return int.Parse(text, CultureInfo.InvariantCulture);
        }
        if (type == typeof(float))
        {
            return Number(text);
        }
        return text == null ? null : clips[text];
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    static GameObject Find(string name)
    {
        GameObject found = Host.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        if (found == null)
        {
            throw new ArgumentException("no active object named " + name);
        }
        return found;
    }

    static void Show()
    {
        Console.WriteLine("Scene " + SceneManager.GetActiveScene().name + ":");
        foreach (GameObject gameObject in Host.Objects.Where(o => o.activeInHierarchy))
        {
            string line = "  " + gameObject.name + " [" + gameObject.tag + "] " + gameObject.transform.position;
            Text text = gameObject.GetComponent<Text>();
            Slider slider = gameObject.GetComponent<Slider>();
            Toggle toggle = gameObject.GetComponent<Toggle>();
            GameManager gameManager = gameObject.GetComponent<GameManager>();
            if (text != null)
            {
                line += " text \"" + text.text + "\"";
            }
            if (slider != null)
            {
                line += " slider " + slider.value.ToString(CultureInfo.InvariantCulture);
            }
            if (toggle != null)
            {
                line += toggle.isOn ? " toggle on" : " toggle off";
            }
            if (gameManager != null)
            {
                line += " points " + gameManager.Points.ToString(CultureInfo.InvariantCulture);
            }
            Console.WriteLine(line);
        }
    }

    static GameObject Make(string name, string tag = "Untagged", bool active = true)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.tag = tag;
        gameObject.active = active;
        return gameObject;
    }

    /// <summary>
    /// Builds the scene's objects, as a scene file would.
    /// </summary>
    static void Build(string scene)
    {
        Make("Main Camera").AddComponent<AudioListener>();
        Make("AudioManager").AddComponent<AudioManager>();
        Make("SettingsManager").AddComponent<SettingsManager>();
        Make("MusicManager").AddComponent<MusicManager>().theme = clips["theme"];
        if (scene == "Main_Menu")
        {
            BuildMenu();
        }
        else if (scene.EndsWith("Intro") || scene.EndsWith("Extro") || scene == "credits")
        {
            BuildCutscene();
        }
        else
        {
            BuildLevel();
        }
    }

    static void BuildMenu()
    {
        Slider[] sliders = { Make("Master").AddComponent<Slider>(), Make("Music").AddComponent<Slider>(), Make("Sfx").AddComponent<Slider>() };
        Make("AudioMenu").AddComponent<AudioMenu>().volumeSliders = sliders;
        GameObject menu = Make("Menu");
        menu.AddComponent<SetDifficulty>();
        menu.AddComponent<LoadSceneOnClick>();
        menu.AddComponent<QuitGame>();
        menu.AddComponent<PlayMenuSounds>();
        string[] toggles = { "Normal", "Hard" };
        for (int i = 0; i < toggles.Length; i++)
        {
            GameObject toggle = Make(toggles[i]);
            toggle.AddComponent<Toggle>();
            toggle.AddComponent<SetToggleState>().myDifficultyDegree = i + 1;
        }
    }

    static void BuildCutscene()
    {
        GameObject cutscene = Make("Cutscene");
        PlayCutsceneSound sounds = cutscene.AddComponent<PlayCutsceneSound>();
        sounds.Sound01 = clips["cut1"];
        sounds.Sound02 = clips["cut2"];
        sounds.Sound03 = clips["cut3"];
        cutscene.AddComponent<LoadSceneOnClick>();
        GameObject tip = Make("Tip");
        tip.AddComponent<Text>();
        tip.AddComponent<RandomLoadingScreenTip>();
        tip.AddComponent<RandomTipp>();
    }

    static void BuildLevel()
    {
        GameObject gameManager = Make("GameManager");
        gameManager.AddComponent<GameManager>();
        gameManager.AddComponent<LevelManager>();
        GameObject player = Make("Player", "Player");
        player.AddComponent<PlayableCharacter>();
        Make("Bubble", "Untagged", false).transform.parent = player.transform;
        Make("TutorialBubble").AddComponent<TutorialBubble>().startDelay = 1;
        Text timerText = Make("TimerText", "Untagged", false).AddComponent<Text>();
        Text timerLabel = Make("TimerLabel", "Untagged", false).AddComponent<Text>();
        Timer timer = Make("Timer").AddComponent<Timer>();
        timer.timerText = timerText;
        timer.timerLabel = timerLabel;
        timer.startDelay = 2;
        timer.time = 30;
        ActivateCorrectSpawner spawners = Make("Spawners").AddComponent<ActivateCorrectSpawner>();
        spawners.NormalLevelSpawner = Make("NormalSpawner", "Untagged", false);
        spawners.HardLevelSpawner = Make("HardSpawner", "Untagged", false);
        IdeaHolder ideaHolder = Make("IdeaHolder").AddComponent<IdeaHolder>();
        ideaHolder.goodIdea = Make("GoodFace", "Untagged", false);
        ideaHolder.badIdea = Make("BadFace", "Untagged", false);
        BuildIdeas("GoodIdea", "GoodPickUp");
        BuildIdeas("BadIdea", "BadPickUp");
        Lantern lantern = Make("Lantern").AddComponent<Lantern>();
        lantern.goodPoster = Make("LanternGood", "Untagged", false);
        lantern.badPoster = Make("LanternBad", "Untagged", false);
        BuildPosters("GoodPoster", "GoodPickUp", 15);
        BuildPosters("BadPoster", "BadPickUp", 3);
        GameObject boss = Make("Boss", "Chaser");
        boss.AddComponent<RunningBoss>();
        boss.AddComponent<MovingObject>();
        boss.AddComponent<LikeBoss>();
        GameObject goal = Make("Goal");
        goal.AddComponent<WinByTouch>();
        goal.AddComponent<Pulsing>();
        Make("StartSound").AddComponent<PlaySoundOnAwake>().clip = clips["start"];
    }

    static void BuildIdeas(string name, string tag)
    {
        for (int i = 1; i <= 3; i++)
        {
            Ideas ideas = Make(name + i, tag).AddComponent<Ideas>();
            ideas.GoodIdea = clips["good"];
            ideas.BadIdea = clips["bad"];
        }
    }

    static void BuildPosters(string name, string tag, int count)
    {
        for (int i = 1; i <= count; i++)
        {
            LanternPosters poster = Make(name + i, tag).AddComponent<LanternPosters>();
            poster.paperSound = clips["paper"];
            poster.gaspSound = clips["gasp"];
            poster.damagedPoster = Make(name + i + "Damaged", "Untagged", false);
        }
    }
}
