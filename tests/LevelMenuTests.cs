/*
 * Tests the level selection menu by loading a scene with given preferences and then checking which
 * parts of each level button are shown, the game state after clicks, the stored prefs, the
 * captured analytics and audio log lines, and how the page panels move. Every Load restores the
 * game's static fields to their fresh values before it builds the scene.
 */
using UnityEngine;
using Xunit;

public class LevelMenuTests : SceneTest
{
    /// <summary>
    /// Joins the active parts of a level button in a fixed order: number, video, locked, selected.
    /// Each word except the last is followed by a space, so a button that shows its number and its
    /// lock gives "number locked ".
    /// </summary>
    string Look(string level)
    {
        var button = objects[level].GetComponent<LevelSelectionMenuListnerNew>();
        return (button.number.activeSelf ? "number " : "") + (button.watchVideo.activeSelf ? "video " : "")
            + (button.lockedSprite.activeSelf ? "locked " : "") + (button.SelectedSprite.activeSelf ? "selected" : "");
    }

    [Fact]
    public void LevelButtonsShowTheHighestUnlockedLevelOfTheEpisode()
    {
        Load("currentEpisode=2", "unlockLevelsArrays=1,3", "currentLevel=3");
        Assert.Equal("number selected", Look("3"));
        Assert.Equal("video ", Look("4"));
        Assert.Equal("number locked ", Look("5"));

        Load("unlockLevelsArrays=3,1", "currentLevel=4");
        Assert.Equal("number ", Look("3"));
        Assert.Equal("video ", Look("4"));
    }

    [Fact]
    public void EpisodeTwoHidesLevelsAboveTen()
    {
        Load("currentEpisode=2", "unlockLevelsArrays=1,10");
        Assert.True(Active("10"));
        Assert.False(Active("11"));
        Load("unlockLevelsArrays=16,1");
        Assert.True(Active("16"));
    }

    [Fact]
    public void LevelClickStartsUnlockedLevelsOnly()
    {
        Load("unlockLevelsArrays=3,1");
        // Level 5 lies two past the highest unlocked level, 3, so clicking it only sets the
        // LEVELNOTUNLOCKED state.
        Send("5", "OnClick");
        Assert.Equal(GameManager.GameState.LEVELNOTUNLOCKED, State);
        // Level 4 is the next level after the highest unlocked one. Clicking it sets
        // LOCKEDLEVELUNLOCK but leaves currentLevel at 1 and does not open Play.
        Send("4", "OnClick");
        Assert.Equal(GameManager.GameState.LOCKEDLEVELUNLOCK, State);
        Assert.Equal(1, UserPrefs.currentLevel);
        Assert.False(Active("Play"));

        Send("2", "OnClick");
        Assert.Equal(2, UserPrefs.currentLevel);
        Assert.Equal(1, Count("GameAnalytics: design LevelSelectionMenu:Episode1:Level2:Selected"));
        // Count reads the console output that Load captured. Each of the three clicks so far logs
        // one sound line.
        Assert.Equal(3, Count("Audio: play buttonClick once"));
        Assert.False(Active("LevelSelection"));
        Assert.True(Active("Play"));
        Assert.Equal(95, Hud.time);
    }

    [Fact]
    public void PagesOpenOnTheHighestUnlockedLevelWrapAndSlideIn()
    {
        Load("currentEpisode=2", "unlockLevelsArrays=12,3");
        Assert.True(Active("panels0"));
        Assert.False(Active("panels1"));

        Load("unlockLevelsArrays=9,1");
        Assert.True(Active("panels1"));
        Send("LevelSelection", "RightPanel");
        Assert.True(Active("panels0"));
        Assert.False(Active("panels1"));
        // Paging right brings in panels0 from x 700, and it slides toward 0 as frames pass.
        Assert.Equal(700, objects["panels0"].transform.localPosition.x);
        Engine.Run(0.5f);
        Assert.InRange(objects["panels0"].transform.localPosition.x, 1, 699);
        Send("LevelSelection", "LeftPanel");
        Assert.True(Active("panels1"));
        Assert.Equal(-700, objects["panels1"].transform.localPosition.x);
        Engine.Run(1.3f);
        // The precision argument of 3 lets the float position match 0 to three decimal places.
        Assert.Equal(0, objects["panels1"].transform.localPosition.x, 3);
    }

    [Fact]
    public void MenuButtonsGoBackAndRecordTheirState()
    {
        Load();
        Send("LevelSelection", "Shop");
        Assert.Equal(GameManager.GameState.STORE, State);
        Send("LevelSelection", "UnlockAllLevels");
        Assert.Equal(GameManager.GameState.UNLOCKALLLEVELS, State);
        // Pressing UnlockAllLevels changes the state but leaves the unlock array at its fresh
        // value.
        Assert.Equal(new[] { 1, 1 }, UserPrefs.unlockLevelsArrays);
        Send("LevelSelection", "Back");
        // Only two of the three presses log a click sound.
        Assert.Equal(2, Count("Audio: play buttonClick once"));
        Assert.True(Active("MainMenu"));
        Assert.False(Active("LevelSelection"));
    }
}
