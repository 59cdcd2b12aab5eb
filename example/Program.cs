// The start: does the engine's part for the game's scripts. Arguments set UserPrefs
// ("currentEpisode=2 unlockLevelsArrays=12,4 isSound=false"); each input line is
// "OBJECT METHOD [VALUE]", "OBJECT FIELD VALUE" (a public field), "wait SECONDS" or "show OBJECT",
// and one frame passes after it.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
var objects = Scene.Build(args);
Engine.Run(0);
for (string line; (line = Console.ReadLine()) != null; Engine.Run(0))
{
    var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
    try
    {
        if (words.Length == 0)
            continue;
        if (words[0] == "wait")
            Engine.Run(float.Parse(words[1]));
        else if (words[0] == "show")
            Show(objects[words[1]]);
        else if (Field(objects[words[0]], words[1]) is var (owner, field) && field != null)
            field.SetValue(owner, Convert.ChangeType(words[2], field.FieldType));
        else
            objects[words[0]].SendMessage(words[1], words.Length > 2 ? Value(objects[words[0]], words[1], words[2]) : null);
    }
    catch (Exception e)
    {
        Console.WriteLine("error: " + (e.InnerException ?? e).Message);
    }
}

// A public field that the inspector or another script would set, such as the HUD's isMiniGameTimer.
static (MonoBehaviour, FieldInfo) Field(GameObject target, string name) =>
    target.GetComponents<MonoBehaviour>().Select(b => (b, b.GetType().GetField(name))).FirstOrDefault(p => p.Item2 != null);

// The typed value as the type that one of the named one-value methods takes.
static object Value(GameObject target, string method, string text)
{
    var types = target.GetComponents<MonoBehaviour>()
        .SelectMany(b => b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(m => m.Name == method && m.GetParameters().Length == 1)
        .Select(m => m.GetParameters()[0].ParameterType);
    foreach (var type in types)
    {
        try { return Convert.ChangeType(text, type); }
        catch (Exception) { }
    }
    return text;
}

static void Show(GameObject shown)
{
    Console.WriteLine(Describe(shown));
    foreach (Transform child in shown.transform)
        Console.WriteLine("  " + Describe(child.gameObject));
    var kinds = new[] { typeof(bool), typeof(int), typeof(float), typeof(string) };
    foreach (var component in shown.GetComponents<Component>())
        foreach (var field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            if (field.FieldType.IsEnum || kinds.Contains(field.FieldType))
                Console.WriteLine(component.GetType().Name + "." + field.Name + " = " + field.GetValue(component));
    Console.WriteLine("Time.timeScale = " + Time.timeScale);
}

static string Describe(GameObject shown) => shown.name + (shown.activeSelf ? " active " : " inactive ") + shown.transform.localPosition;
