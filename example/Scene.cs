using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lays out what the game's scenes would hold, each object named after the field it fills. The
/// start and the tests build their scene here.
/// </summary>
public static class Scene
{
    static Dictionary<string, GameObject> objects;

    /// <summary>
    /// Unloads the last scene, sets UserPrefs from "name=value" pairs as saved preferences would
    /// (an int[] as "12,4"), builds the scene and returns its objects by name (the first of a name).
    /// </summary>
    public static Dictionary<string, GameObject> Build(params string[] prefs)
    {
        Engine.Reset();
        objects = new Dictionary<string, GameObject>();
        foreach (var pref in prefs)
        {
            var pair = pref.Split('=', 2);
            var field = typeof(UserPrefs).GetField(pair[0]) ?? throw new ArgumentException("no preference " + pair[0]);
            field.SetValue(null, field.FieldType == typeof(int[])
                ? pair[1].Split(',').Select(int.Parse).ToArray()
                : Convert.ChangeType(pair[1], field.FieldType, CultureInfo.InvariantCulture));
        }

        New("GameManager").AddComponent<GameManager>();
        New("GAManager").AddComponent<GAManager>();
        New("SubMenusManager").AddComponent<SubMenusManager>();
        var sounds = New("SoundManager").AddComponent<SoundManager>();
        Fill(sounds, sounds.transform, true, "musicSource effectsSource loopSource gamePlayMusic buttonClick clockTick");
        var menus = New("MenuManager").AddComponent<MenuManager>();
        menus.menus = new[] { New("MainMenu", null, false), New("LevelSelection"), New("Play", null, false) };
        menus.currentMenu = 1;

        var levels = menus.menus[1].AddComponent<LevelSelectionMenuManager>();
        levels.panels = new GameObject[2];
        for (int page = 0; page < 2; page++)
        {
            levels.panels[page] = New("panels" + page, levels.transform);
            for (int level = page * 8 + 1; level <= page * 8 + 8; level++)
            {
                var button = New(level.ToString(), levels.panels[page].transform).AddComponent<LevelSelectionMenuListnerNew>();
                Fill(button, button.transform, true, "number");
                Fill(button, button.transform, false, "watchVideo lockedSprite SelectedSprite");
            }
        }

        var hud = menus.menus[2].AddComponent<HUDMenuListner>();
        Fill(hud, hud.transform, true, "canvasHUD");
        hud.canvasHUD.AddComponent<Canvas>();
        Fill(hud, hud.canvasHUD.transform, true, "joystick Map");
        Fill(hud, hud.transform, true, "btnFwdDrive btnRwdDrive leftSteerBtn rightSteerBtn sirenBtn");
        Fill(hud, hud.transform, false, "lvl1Tutorial lvl1Tutorial_Swipe desc_Overlay emergencySymbol minigameHUD WoodMiniGame"
            + " activityTimerBox activityTimerBoxMiniGame respawnButton vehicleExitBtn shipExitBtn DialogueBox callBox receiverBox"
            + " receiverBox_2 buyNewCarTutorial");
        Fill(hud, hud.activityTimerBoxMiniGame.transform, true, "activityTimerMiniGame activityTimerImage");
        hud.humanAvatars = new[] { New("humanAvatars0", hud.transform, false).AddComponent<Image>(), New("humanAvatars1", hud.transform, false).AddComponent<Image>() };
        return objects;
    }

    static GameObject New(string name, Transform parent = null, bool active = true)
    {
        var created = new GameObject(name);
        created.transform.parent = parent;
        created.SetActive(active);
        objects.TryAdd(name, created);
        return created;
    }

    /// <summary>
    /// Fills the owner's named fields: a clip is a blank placeholder; anything else gets an object of
    /// the field's name under the parent, holding the field's component when it is not a GameObject.
    /// </summary>
    static void Fill(Component owner, Transform parent, bool active, string names)
    {
        foreach (var name in names.Split(' '))
        {
            var field = owner.GetType().GetField(name);
            if (field.FieldType == typeof(AudioClip))
            {
                field.SetValue(owner, new AudioClip(name));
                continue;
            }
            var widget = New(name, parent, active);
            field.SetValue(owner, field.FieldType == typeof(GameObject)
                ? widget
                : typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(field.FieldType).Invoke(widget, null));
        }
    }
}
