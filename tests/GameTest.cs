using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays from a freshly loaded scene through the start, with cleared singletons, its own
/// prefs file and what the game prints.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly string prefsFile = Path.GetTempFileName();
    readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        Console.SetOut(output);
    }

    /// <summary>
    /// A new start of the game at the scene, by build index or name.
    /// </summary>
    protected void Start(string scene)
    {
        AudioManager.instance = null;
        SettingsManager.instance = null;
        Program.Begin(prefsFile, scene);
    }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Program.Run(command);
        }
    }

    /// <summary>
    /// What the game has printed since the last call.
    /// </summary>
    protected string Printed()
    {
        string printed = output.ToString();
        output.GetStringBuilder().Clear();
        return printed;
    }

    protected static GameObject Get(string name)
    {
        return Host.Objects.First(o => o.name == name);
    }

    public void Dispose()
    {
        File.Delete(prefsFile);
    }
}
