using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game's state is static (the engine stand-in, Time, UserPrefs, the HUD's flags, the singletons).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the scripts on a fresh scene built by the example's own Scene, as the start does.
/// </summary>
public abstract class SceneTest
{
    protected readonly StringWriter log = new StringWriter();
    protected Dictionary<string, GameObject> objects;

    // The game's static fields as a new run has them.
    static readonly (FieldInfo field, object value)[] fresh = new[] { typeof(UserPrefs), typeof(HUDMenuListner), typeof(LevelSelectionMenuListnerNew) }
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Select(field => (field, field.GetValue(null))).ToArray();

    protected HUDMenuListner Hud => objects["Play"].GetComponent<HUDMenuListner>();

    protected GameManager.GameState State => GameManager.Instance.GetCurrentGameState();

    /// <summary>Builds the scene with the game's static fields as a new run has them, then runs the pending Starts.</summary>
    protected void Load(params string[] prefs)
    {
        foreach (var (field, value) in fresh)
            field.SetValue(null, value);
        Console.SetOut(log);
        objects = Scene.Build(prefs);
        Engine.Run(0);
    }

    /// <summary>Picks the level from the level menu, which starts the Play screen.</summary>
    protected void Play(int level, params string[] prefs)
    {
        Load(prefs);
        Send(level.ToString(), "OnClick");
    }

    /// <summary>Sends what a button sends, then one frame passes.</summary>
    protected void Send(string target, string method, object value = null)
    {
        objects[target].SendMessage(method, value);
        Engine.Run(0);
    }

    protected bool Active(string name) => objects[name].activeSelf;

    protected int Count(string line) => log.ToString().Split(line).Length - 1;
}
