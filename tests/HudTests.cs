/*
 * Exercises the HUD listener by sending its handler names to the Play menu object, as buttons and
 * other scripts would, and letting scaled time pass with Engine.Run, which advances in fixed steps
 * of 0.02 s. Each test checks HUDMenuListner's static flags, the HUD's fields, which objects are
 * active, Time.timeScale, the game state and the audio and analytics lines written on the console.
 * Timed checks sit a step or two either side of each deadline, so a handler firing one step early
 * or late fails.
 */
using UnityEngine;
using Xunit;

public class HudTests : SceneTest
{
    /// <summary>
    /// Level 2 of episode 1 expects a limit of timePerLevel[0, 1] = 95 s and level 3 of episode 2
    /// expects timePerLevel[1, 2] = 180 s; the second case also checks that no gameplay music
    /// starts with sound off.
    /// </summary>
    [Theory]
    [InlineData(1, 2, true)]
    [InlineData(2, 3, false)]
    public void LevelStartSetsUpTheLevel(int episode, int level, bool sound)
    {
        // Unlocking up to level 3 in both episodes lets either clicked level start.
        Load("currentEpisode=" + episode, "unlockLevelsArrays=3,3", "isSound=" + sound);
        // What the last level left: a held button, a spraying hose and its aim.
        HUDMenuListner.isAccel = HUDMenuListner.isYawLeft = HUDMenuListner.IsExtinguishing = HUDMenuListner.isAimVertical = HUDMenuListner.isAimHorrizontal = true;
        HUDMenuListner.yawPressedTime = HUDMenuListner.pitchPressedTime = 1;
        Send(level.ToString(), "OnClick");

        Assert.Equal(sound ? 1 : 0, Count("Audio: play gamePlayMusic (loop)"));
        Assert.Equal(1, Count("GameAnalytics: progression Start LevelStart:indoor:Level" + level));
        Assert.Equal(Constants.timePerLevel[episode - 1, level - 1], Hud.time);
        Assert.Same(objects["Play"], SubMenusManager.Instance.hud);
        Assert.Equal(GameManager.GameState.GAMEPLAY, State);
        // Every flag and both pressed times set above must be cleared by the level start, so
        // nothing held in the last level carries over.
        Assert.False(HUDMenuListner.isAccel || HUDMenuListner.isYawLeft || HUDMenuListner.startTime);
        Assert.False(HUDMenuListner.IsExtinguishing || HUDMenuListner.isAimVertical || HUDMenuListner.isAimHorrizontal);
        Assert.Equal((0f, 0f), (HUDMenuListner.yawPressedTime, HUDMenuListner.pitchPressedTime));
    }

    [Fact]
    public void DriveButtonsSetTheirFlagsWhileHeld()
    {
        Play(1);
        (string press, string release, System.Func<bool> flag)[] buttons =
        {
            ("onPressAccelerateForward", "onReleaseAccelerateForward", () => HUDMenuListner.isAccel),
            ("onPressBrake", "onReleaseBrake", () => HUDMenuListner.isReverse),
            ("onPressTurnLeft", "onReleaseTurnLeft", () => HUDMenuListner.isLeft),
            ("onPressTurnRight", "onReleaseTurnRight", () => HUDMenuListner.isRight),
        };
        foreach (var (press, release, flag) in buttons)
        {
            // Passing true makes Engine.Call pick a one-parameter method whose parameter accepts a
            // bool, while the release sends no value and so reaches a parameterless one.
            Send("Play", press, true);
            Assert.True(flag());
            Send("Play", release);
            Assert.False(flag());
        }
        Send("Play", "OnPressJump");
        Assert.True(HUDMenuListner.isjump);
        Send("Play", "OnReleaseJump");
        Assert.False(HUDMenuListner.isjump);
    }

    [Fact]
    public void HoseButtonsAimWhileHeldAndLeftWinsOverRight()
    {
        Play(1);
        Send("Play", "onPressHoseTurnLeft");
        Assert.True(HUDMenuListner.isYawLeft && HUDMenuListner.isAimHorrizontal && HUDMenuListner.isLeft);
        Send("Play", "onPressHoseTurnRight");
        Send("Play", "onPressHoseUp");
        // One second is 50 fixed steps; with both hose directions held, yaw is expected at -1.25
        // and pitch at 1.25, the negative sign showing that left wins.
        Engine.Run(1);
        Assert.Equal(-1.25f, HUDMenuListner.yawPressedTime, 3);
        Assert.Equal(1.25f, HUDMenuListner.pitchPressedTime, 3);

        Send("Play", "onReleaseHoseTurnLeft");
        Send("Play", "onReleaseHoseUp");
        Send("Play", "onPressHoseDown");
        Assert.True(HUDMenuListner.isAimVertical && HUDMenuListner.isPitchDown);
        // Both pressed times are expected back at 0 after this second, even with right and down
        // held.
        Engine.Run(1);
        Assert.Equal(0, HUDMenuListner.yawPressedTime, 3);
        Assert.Equal(0, HUDMenuListner.pitchPressedTime, 3);
        Send("Play", "onReleaseHoseTurnRight");
        Send("Play", "onReleaseHoseDown");
        Assert.False(HUDMenuListner.isRight || HUDMenuListner.isYawRight || HUDMenuListner.isAimVertical || HUDMenuListner.isPitchDown);

        Send("Play", "Toggle_Extinguishing", true);
        Assert.True(HUDMenuListner.IsExtinguishing);
    }

    [Fact]
    public void LevelOneTutorialsLeadToTheCountdown()
    {
        Play(1);
        Send("Play", "Lvl1TutorialSwipe");
        Assert.True(Active("lvl1Tutorial_Swipe"));
        Assert.False(Active("joystick") || HUDMenuListner.startTime);

        // The canvas is turned off first so the check below proves that closing the swipe tutorial
        // turns it back on.
        objects["canvasHUD"].GetComponent<Canvas>().enabled = false;
        Send("Play", "OnPressLvl1TutorialSwipe");
        // 0.98 s is 49 steps and the next 0.04 s two more, so the swipe tutorial is expected to
        // close between 0.98 and 1.02 s after the press.
        Engine.Run(0.98f);
        Assert.True(Active("lvl1Tutorial_Swipe"));
        Engine.Run(0.04f);
        Assert.False(Active("lvl1Tutorial_Swipe"));
        Assert.True(Active("lvl1Tutorial") && Active("joystick") && objects["canvasHUD"].GetComponent<Canvas>().enabled);
        Assert.Equal(1, Count("GameAnalytics: design Swipe Tutorial Cleared:Level1"));

        Send("Play", "OnPressLvl1TutorialOK");
        Assert.False(Active("lvl1Tutorial"));
        Assert.True(HUDMenuListner.startTime);
        Assert.Equal(1, Count("GameAnalytics: design Joystick Tutorial Cleared:Level1"));

        Send("Play", "OnClickSkipTutorial");
        Assert.True(UserPrefs.isTutorialShown && HUDMenuListner.isAccel);
    }

    [Fact]
    public void LaterLevelsSkipTheSwipeTutorial()
    {
        // Unlocking level 2 of episode one lets that level start; there the swipe call is expected
        // to go straight to the joystick and start the countdown.
        Play(2, "unlockLevelsArrays=2,1");
        Send("Play", "Lvl1TutorialSwipe");
        Assert.False(Active("lvl1Tutorial_Swipe"));
        Assert.True(Active("joystick") && HUDMenuListner.startTime);
    }

    [Fact]
    public void CountdownRunsOnlyOnceStartedAndStopsAtZero()
    {
        Play(2, "unlockLevelsArrays=2,1");
        // Before the countdown starts, a second passes without the 95 s limit of episode one's
        // level 2 changing.
        Engine.Run(1);
        Assert.Equal(95, Hud.time);
        Send("Play", "Lvl1TutorialSwipe");
        Engine.Run(1);
        Assert.Equal(94, Hud.time, 3);
        Send("Play", "AddTime", 0.5f);
        Assert.Equal(0.5f, Hud.time);
        // Fifty steps of 0.02 s would take the remaining 0.5 s down to -0.5, so the range allows
        // at most one step past zero.
        Engine.Run(1);
        Assert.InRange(Hud.time, -0.02f, 0);
    }

    [Fact]
    public void CheckpointTimerTicksUnderSixSecondsAndStopsTheTickAtZero()
    {
        Play(1);
        // An 8 s limit leaves 6 s at 2 s elapsed: the tick is expected absent at 1.9 s, started
        // once by 7.9 s with no restart, and stopped only after the limit passes, by 8.1 s.
        Send("Play", "startReachCheckpointTimer", 8f);
        Assert.True(Active("activityTimerBox"));
        Assert.False(Active("activityTimerBoxMiniGame"));
        Engine.Run(1.9f);
        Assert.Equal(0, Count("Audio: play clockTick (loop)"));
        Engine.Run(0.2f);
        Engine.Run(5.8f);
        Assert.Equal(1, Count("Audio: play clockTick (loop)"));
        Assert.Equal(0, Count("Audio: stop clockTick"));
        Engine.Run(0.2f);
        // AudioSource.Stop writes its line only while playing, so this line also shows the tick
        // was still running.
        Assert.Equal(1, Count("Audio: stop clockTick"));

        Send("Play", "doActvity");
        Assert.False(Active("activityTimerBox") || Hud.isActivityTimer);
        Send("Play", "startActivityTimer");
        Assert.True(Active("activityTimerBox") && Hud.isActivityTimer);

        // An activity done before zero stops the tick.
        Play(1);
        // The expected two stop lines include the one from before the reload; a 3 s limit starts
        // under six seconds, so the tick is already playing when the activity ends it.
        Send("Play", "startReachCheckpointTimer", 3f);
        Engine.Run(1);
        Send("Play", "doActvity");
        Assert.Equal(2, Count("Audio: stop clockTick"));
    }

    [Fact]
    public void MiniGameTimerFillsAsTimeRunsOut()
    {
        Play(1);
        // Setting the public field as another script would routes the timer to the mini-game box
        // instead.
        Hud.isMiniGameTimer = true;
        Send("Play", "startReachCheckpointTimer", 10f);
        Assert.True(Active("activityTimerBoxMiniGame"));
        Assert.False(Active("activityTimerBox"));
        // After 4.5 s of 10 the fill is expected at 0.45, the share elapsed, and the text at 5
        // with 5.5 s left; by 10.1 s it reads 0.
        Engine.Run(4.5f);
        Assert.Equal(0.45f, Hud.activityTimerImage.fillAmount, 3);
        Assert.Equal("5", Hud.activityTimerMiniGame.text);
        Engine.Run(5.6f);
        Assert.Equal("0", Hud.activityTimerMiniGame.text);
    }

    [Fact]
    public void ActivityBarRunsDownFromTheLastTimerLimit()
    {
        Play(1);
        // The bar is expected to take its length from the 2 s checkpoint limit: still running at
        // 1.9 s, stopped by 2.1 s.
        Send("Play", "startReachCheckpointTimer", 2f);
        Send("Play", "startActivityBar");
        Engine.Run(1.9f);
        Assert.True(Hud.activityStarted);
        Engine.Run(0.2f);
        Assert.False(Hud.activityStarted);
    }

    [Fact]
    public void ControlSetsShowTheirWidgets()
    {
        Play(1);
        string[] drive = { "btnFwdDrive", "btnRwdDrive", "leftSteerBtn", "rightSteerBtn" };
        var canvas = objects["canvasHUD"].GetComponent<Canvas>();
        // Disabling the canvas before each enable checks that both control sets switch it back on.
        canvas.enabled = false;
        Send("Play", "EnableVehicleControls");
        Assert.All(drive, b => Assert.True(Active(b)));
        Assert.True(Active("sirenBtn") && Active("Map") && canvas.enabled);
        Assert.False(Active("joystick"));

        canvas.enabled = false;
        Send("Play", "EnablePlayerControls");
        Assert.True(Active("joystick") && canvas.enabled);
        Assert.All(new[] { "sirenBtn", "Map" }, b => Assert.False(Active(b)));
        Assert.All(drive, b => Assert.False(Active(b)));

        Send("Play", "EnableVehicleControls");
        Send("Play", "DisableVehicleUI");
        Assert.All(new[] { "sirenBtn", "Map" }, b => Assert.False(Active(b)));
        Assert.All(drive, b => Assert.False(Active(b)));
        Send("Play", "EnablePlayerControls");
        Send("Play", "DisableAllControls");
        Assert.False(Active("joystick"));

        Send("Play", "EnableVehicleControls");
        // The level-start description is expected to hide the drive buttons and slow time to a
        // fifth.
        Send("Play", "EnableLevelStartDesc");
        Assert.All(drive, b => Assert.False(Active(b)));
        Assert.Equal(0.2f, Time.timeScale);
        Send("Play", "enableRespawnButton", true);
        Assert.True(Active("respawnButton"));
    }

    [Fact]
    public void ExitButtonsShowAndHide()
    {
        Play(1);
        // An int argument picks the exit: 0 the vehicle's, 1 the ship's, each expected to hide the
        // other.
        Send("Play", "EnableVehicleExitBtn", 0);
        Assert.True(Active("vehicleExitBtn"));
        Assert.False(Active("shipExitBtn"));
        Send("Play", "OnPressVehicleExitBtn");
        Assert.False(Active("vehicleExitBtn"));
        Send("Play", "EnableVehicleExitBtn", 1);
        Assert.True(Active("shipExitBtn"));
        Assert.False(Active("vehicleExitBtn"));
        Send("Play", "OnPressShipExitBtn");
        Assert.False(Active("shipExitBtn"));
    }

    [Fact]
    public void DialogueBoxShowsAfterHalfASecondAndHidesAtTheEnd()
    {
        Play(1);
        // The end dialogue shows at once and is expected to hide between 8.9 and 9.1 s; a plain
        // dialogue then appears between 0.48 and 0.52 s.
        Send("Play", "showDialogueAtEnd", "bye");
        Assert.True(Active("DialogueBox"));
        Engine.Run(8.9f);
        Assert.True(Active("DialogueBox"));
        Engine.Run(0.2f);
        Assert.False(Active("DialogueBox"));
        Send("Play", "showDialogue", "hello");
        Engine.Run(0.48f);
        Assert.False(Active("DialogueBox"));
        Engine.Run(0.04f);
        Assert.True(Active("DialogueBox"));
        // disableDialogueBox is expected to hide the box even after a repeated showDialogue.
        Send("Play", "showDialogue", "again");
        Engine.Run(1);
        Send("Play", "disableDialogueBox");
        Assert.False(Active("DialogueBox"));
    }

    [Fact]
    public void AcceptedCallShowsTheReceiverBoxesInTurn()
    {
        Play(1);
        Send("Play", "ShowCall");
        Assert.True(Active("callBox") && Active("humanAvatars0") && Active("humanAvatars1"));
        Send("Play", "AcceptCall");
        Assert.False(Active("callBox"));
        // The first receiver box is expected by 1.52 s; the second replaces it between 6.48 and
        // 6.52 s after the call was accepted.
        Engine.Run(1.52f);
        Assert.True(Active("receiverBox"));
        Engine.Run(4.96f);
        Assert.False(Active("receiverBox_2"));
        Engine.Run(0.04f);
        Assert.False(Active("receiverBox"));
        Assert.True(Active("receiverBox_2"));
        Send("Play", "startLevel");
        Assert.False(Active("receiverBox_2") || Active("humanAvatars0") || Active("humanAvatars1"));
    }

    [Fact]
    public void TimeScaleButtonsSlowSpeedUpAndFreeze()
    {
        Play(2, "unlockLevelsArrays=2,1");
        Send("Play", "Enable_Description");
        Assert.True(Active("desc_Overlay"));
        Assert.Equal(0.2f, Time.timeScale);
        Send("Play", "OnPressFastFrwBtn");
        Assert.Equal(3f, Time.timeScale);

        Send("Play", "Lvl1TutorialSwipe");
        Send("Play", "ShowBuyNewCarTutorial");
        Assert.True(Active("buyNewCarTutorial"));
        // The countdown staying at 95 through five seconds fits the freeze in the test's name: at
        // a timeScale of 0 Engine.Run takes no steps.
        Engine.Run(5);
        Assert.Equal(95, Hud.time);
        Send("Play", "deactiveBuyNewCarTutorial");
        Assert.False(Active("buyNewCarTutorial"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void PauseActsOnlyInGameplayAndStopsAcceleration()
    {
        Play(1);
        // The first click is made in gameplay, so it is expected to pause and freeze time.
        Send("Play", "onClickPauseButton");
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(GameManager.GameState.PAUSED, State);
        Assert.Equal(2, Count("Audio: play buttonClick once"));

        // Time is restored by hand while the state stays PAUSED, so the second click and the
        // accelerate press are expected to change nothing outside gameplay.
        Time.timeScale = 1;
        Send("Play", "onClickPauseButton");
        Send("Play", "onPressAccelerateForward", true);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(HUDMenuListner.isAccel);
    }

    [Fact]
    public void MiniGamesShow()
    {
        Play(1);
        Send("Play", "StartCardiacArrest");
        Assert.True(Active("emergencySymbol"));
        // The mini-game HUD is expected to replace the emergency symbol between 2.9 and 3.1 s.
        Engine.Run(2.9f);
        Assert.False(Active("minigameHUD"));
        Engine.Run(0.2f);
        Assert.True(Active("minigameHUD"));
        Assert.False(Active("emergencySymbol"));

        Send("Play", "StartWoodCutting");
        Assert.True(Active("WoodMiniGame"));
        // Passing false picks the bool overload, which is expected to hide the wood mini-game
        // again.
        Send("Play", "Toggl_WoodGame", false);
        Assert.False(Active("WoodMiniGame"));
    }
}
