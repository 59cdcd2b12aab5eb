/*
 * Drives the gameplay HUD. Its button callbacks set static input flags (accelerate, reverse,
 * steer, jump, hose aim) for other scripts to read. It shows and hides groups of on-screen
 * controls as the player switches between walking and driving, and runs timed UI sequences for
 * calls, dialogue and tutorials through Invoke. Start clears the static flags, loads the level
 * time limit and registers the HUD with SubMenusManager. FixedUpdate turns held hose buttons into
 * accumulated yaw and pitch values and counts down the level, activity-bar and activity timers.
 * Several methods set Time.timeScale, which slows or stops those timers and every pending Invoke.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class HUDMenuListner : MonoBehaviour {


    #region Variables

    [Header("widgets")]
    public GameObject JoyStick;
    public GameObject ExtinguishButton;
    public GameObject FireButton;
    public GameObject TruckPanel;
    public Image EnemyHealthBarParent;
    public Image EnemyHealth;
    public Image PlayerHealthParent;
    public Image PlayerHealth;
    public GameObject joystick;
    public GameObject Map;

    [Header("Tutorial")]
    public GameObject lvl1Tutorial;
    public GameObject lvl1Tutorial_Swipe;
    public GameObject tutorialPanel;
    public GameObject desc_Overlay;
    public GameObject LevelDescPanel;
    public GameObject ShowTutorialButtons;
    public GameObject CloseTutorialButton;

    [Header("Floats")]
    public float time;
    [Header("Strings")]
    public static string msg = string.Empty;
    /// <summary>
    /// Length of the current timed activity, set by startReachCheckpointTimer. It is the
    /// denominator of the mini-game fill ratio and the start value of the activity bar.
    /// </summary>
    private float animationTimeLimit;

    [HideInInspector]
    public float SlowSpeedValue = 0.08f;
    public static float SpeedMultiplier = 2.6f;
    public static float yawPressedTime;
    public static float pitchPressedTime;

    public static float steerPressedTime;
    public static float accelPressedTime;
    public static float reversePressedTime;
    public static float brakePressedTime;
    [HideInInspector]
    public float brakeTimer;
    [HideInInspector]
    public float brakeTimerVal;
    [HideInInspector]
    public float brakeCoolDownTimer;
    [HideInInspector]
    public float barTimer;
    [HideInInspector]
    public float barTimerVal;

    [Header("Booleans")]
    public bool CarMoved;
    public bool activityStarted;
    private bool isTargetSet;
    /// <summary>
    /// Static flags written by the button callbacks below and cleared by Start and the release
    /// handlers; any script can read them without a reference to this HUD.
    /// </summary>
    public static bool IsExtinguishing = false;
    public static bool isBoost;
    public static bool isjump;
    public static bool HasFallen;
    public static bool isBoosting;
    public static bool isTutorialShown;
    public static bool isReverse;
    public static bool isAccel;
    public static bool isLeft;
    public static bool isRight;
    public static bool isBrakePressed;
    public static bool isReset;
    public static bool isYawLeft;
    public static bool isYawRight;
    public static bool isPitchUp;
    public static bool isPitchDown;
    public static bool isAimVertical;
    public static bool isAimHorrizontal;
    public static bool startTime;
    [HideInInspector]
    public bool FirstTime;
    [HideInInspector]
    public bool brakeFailed;
    [HideInInspector]
    public bool brakesApplied;
    public bool enableAudio = true;
    [Header("Sounds")]
    AudioSource soundManagerAudio;
    private int currentTutorialLabelNo = 1;
    /// <summary>
    /// Added to or subtracted from yawPressedTime and pitchPressedTime on every fixed step a hose
    /// button is held, whatever the step length: ten steps holding left give -0.25.
    /// </summary>
    private float yawFactor = 0.025f;
    private float pitchFactor = 0.025f;

    [Header("Integers")]
    [HideInInspector]
    public int JumpDistance;
    [HideInInspector]
    public int TotalAirBonus;
    [Header("GameObjects")]
    public GameObject ActivityBarFiller;
    public GameObject ActivityBarWater;
    public GameObject ActivityBarFire;
    public GameObject ActivityBarWood;
    public GameObject ActivityBarCPR;
    public GameObject DialogueBox;
    [HideInInspector]
    public GameObject buyNewCarTutorial;
    [HideInInspector]
    public GameObject overlay;
    [HideInInspector]
    public GameObject speedometer;
    [HideInInspector]
    public GameObject player;
    [HideInInspector]
    public GameObject ControlsOnePanel;
    [HideInInspector]
    public GameObject ControlsTwoPanel;
    [Header("Labels")]
    [Header("Call")]
    public GameObject callBox;
    public Text[] callMessages;
    public GameObject receiverBox;
    public GameObject receiverBox_2;
    [Header("Sprites")]
    [Header("Buttons")]
    public GameObject jumpBtn;
    public GameObject sirenBtn;
    public GameObject kickButton;
    public GameObject respawnButton;
    public GameObject vehicleExitBtn;
    public GameObject WoodCutBtn;
    public GameObject shipExitBtn;
    public GameObject activityButton;
    public GameObject waterHoseButton;
    public GameObject leftHoseButton;
    public GameObject rightHoseButton;
    public GameObject arrestBtn;
    public GameObject buyBtn;
    public GameObject callBtn;
    public GameObject CPRBtn;
    public GameObject eatBtn;
    public GameObject evacuateBtn;
    public GameObject inspectBtn;
    public GameObject intelBtn;
    public GameObject knockDoorBtn;
    public GameObject moveTowardsBtn;
    public GameObject openDoorBtn;
    public GameObject openTrunkBtn;
    public GameObject pickBtn;
    public GameObject shootBtn;
    public GameObject waveBtn;
    public GameObject writeReportBtn;
    public GameObject [] OtherPanels;
    public GameObject leftSteerBtn;
    public GameObject rightSteerBtn;
    public GameObject btnFwdDrive;
    public GameObject btnRwdDrive;
    [Header("Timer")]
    public GameObject activityTimerBox;
    public bool isActivityTimer = false;
    /// <summary>
    /// Seconds left on the activity countdown; FixedUpdate decrements it only while isActivityTimer
    /// is true.
    /// </summary>
    float activityTime;
    /// <summary>
    /// Makes the clock-tick sound start once per countdown; startReachCheckpointTimer clears it for
    /// the next one.
    /// </summary>
    bool isSoundSet = false;
    public bool isMiniGameTimer = false;
    public GameObject activityTimerBoxMiniGame;
    public Text activityTimerMiniGame;
    public Image activityTimerImage;

    [Header("Player")]
    public Image playerAvatar;
    public Sprite[] playerAvatars;
    public Image[] humanAvatars;
    public Sprite[] playerAvatarSprites;

    [Header("Hud Panels")]
    public GameObject canvasHUD;
    [Header("MiniGames")]
    public GameObject minigameHUD;
    public GameObject emergencySymbol;
    public GameObject MessagePopup;
    public GameObject WoodMiniGame;

    #endregion Variables
    public void CompleteActivity()
    {
    }

    public void Toggl_WoodGame(bool b)
    {
        WoodMiniGame.SetActive(b);
    }

    public void OnEnable()
    {
    }

    void Start()
    {
        // The level clock stays frozen until a tutorial step sets this flag:
        // OnPressLvl1TutorialOK, or Lvl1TutorialSwipe on levels other than 1.
        startTime = false;
        if(UserPrefs.isSound) //Playing Global BG music
        {
            SoundManager.Instance.GamePlayBgSound();
        }

        // Logs a progression start for the current level before switching to GAMEPLAY, the state
        // that the pause, camera and accelerate handlers require.
        GAManager.Instance.LogProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Start, "LevelStart", "indoor","Level"+ UserPrefs.currentLevel);
        GameManager.Instance.ChangeState(GameManager.GameState.GAMEPLAY);

        // Static flags keep their values from the previous level, so stale presses are cleared
        // here.
        HasFallen = false;
        isBrakePressed = false;
        isReverse = false;
        isjump = false;
        isAccel = false;
        isLeft = false;
        isRight = false;
        steerPressedTime = 0.0f;
        accelPressedTime = 0.0f;
        brakePressedTime = 0.0f;
        isReset = false;
        // Episode and level are one-based, hence the -1 on both indices: level 3 of episode 1
        // reads timePerLevel[0, 2].
        time = Constants.timePerLevel[UserPrefs.currentEpisode - 1, UserPrefs.currentLevel - 1];
        SubMenusManager.Instance.SetHud(this.gameObject);

        isYawLeft = false;
        isYawRight = false;
        isPitchDown = false;
        isPitchUp = false;
        isAimVertical = false;
        isAimHorrizontal = false;
        IsExtinguishing = false;
        yawPressedTime = 0.0f;
        pitchPressedTime = 0.0f;
    }
    #region Button events
    public void Toggle_Extinguishing(bool b)
    {
        IsExtinguishing = b;
       
    }
    #endregion
    void FixedUpdate()
    {
        // Left wins over right when both are held, because of else-if, and pitch up wins over down
        // the same way. The values change by a fixed factor per step, so they have no bound while
        // a button stays pressed.
        if (isYawLeft)
        {
            yawPressedTime -= yawFactor;
        }
        else if (isYawRight)
        {
            yawPressedTime += yawFactor;
        }
        if (isPitchUp)
        {
            pitchPressedTime += pitchFactor;
        }
        else if (isPitchDown)
        {
            pitchPressedTime -= pitchFactor;
        }

        if (activityStarted)
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed step length, so barTimer counts
            // down in game seconds. The bar ends in the same step it drops below zero.
            barTimer -= Time.deltaTime;
        }
        if (activityStarted && barTimer < 0)
        {
            activityStarted = false;
        }

        // The clock does not run while startTime is false, and it stops at zero or just below,
        // since the last subtraction can overshoot.
        if (startTime && time > 0)
        {
            time = time - Time.deltaTime;
        }
        if (isActivityTimer)
        {
            if (activityTime > 0)
            {
                activityTime = activityTime - Time.deltaTime;
                // The tick sound starts once the floored seconds-within-minute drop below 6, for
                // example at 5.7 s left (floor gives 5); isSoundSet limits this to one trigger per
                // countdown.
                if (Mathf.Floor(activityTime % 60) < 6 && !isSoundSet)
                {
                    GameManager.Instance.ChangeState(GameManager.SoundState.CLOCKTICK);
                    isSoundSet = true;
                }
                if (isMiniGameTimer)
                {
                    // The image fills as time runs out: with a 20 s limit and 5 s left, fill is 1
                    // - 5/20 = 0.75. The label shows whole seconds modulo 60.
                    activityTimerImage.fillAmount = 1 - (activityTime / animationTimeLimit);
                    activityTimerMiniGame.text = "" + Mathf.Floor(activityTime % 60);
                }
            }
            else
            {
                // Once the countdown reaches zero, this branch runs on every fixed step, sending
                // STOPLOOP each time, until doActvity clears isActivityTimer.
                GameManager.Instance.ChangeState(GameManager.SoundState.STOPLOOP);
                if (isMiniGameTimer)
                {
                    activityTimerMiniGame.text = "0";
                }
            }
        }
    }
    private void LateUpdate()
    {
    }
    public void StartCardiacArrest()
    {
        emergencySymbol.SetActive(true);
        // Invoke finds the method by name, so renaming ActiveCardiacArrest stops the switch, 3 s
        // later, from the warning symbol to the mini-game HUD.
        Invoke("ActiveCardiacArrest", 3f);
    }
    public void StartWoodCutting()
    {
        Toggl_WoodGame(true);
    }
    void ActiveCardiacArrest()
    {
        BlackOut();
        emergencySymbol.SetActive(false);
        minigameHUD.SetActive(true);
    }
    /// <summary>
    /// Shows the timer box and starts counting without setting activityTime. It continues from
    /// whatever startReachCheckpointTimer last set, or goes straight to the zero branch.
    /// </summary>
    public void startActivityTimer()
    {
        activityTimerBox.SetActive(true);
        isActivityTimer = true;
    }


    /// <summary>
    /// Must run before startActivityBar, which reads the limit stored here. isMiniGameTimer decides
    /// which of the two timer boxes is shown; FixedUpdate updates fill and label only for the
    /// mini-game one.
    /// </summary>
    public void startReachCheckpointTimer(float time)
    {
        animationTimeLimit = time;
        activityTime = time;
        isSoundSet = false;
        if (isMiniGameTimer)
        {
            activityTimerBoxMiniGame.SetActive(true);
        }
        else
        {
            activityTimerBox.SetActive(true);
        }
        isActivityTimer = true;
    }


    public void ChangePlayerAvatars()
    {
    }
    public void setActvityControl(bool value)
    {
    }

    /// <summary>
    /// Uses the limit from the last startReachCheckpointTimer call. If none was made, the limit is
    /// zero and FixedUpdate clears activityStarted on its first step.
    /// </summary>
    public void startActivityBar()
    {
        barTimer = animationTimeLimit;
        activityStarted = true;
    }
    /// <summary>
    /// Releases only the yaw and pitch flags; isAimVertical, isAimHorrizontal, isLeft and isRight
    /// keep their values.
    /// </summary>
    public void ResetBools()
    {
        isYawLeft = false;
        isYawRight = false;
        isPitchDown = false;
        isPitchUp = false;
    }

    /// <summary>
    /// Slows the game to a fifth of normal speed instead of pausing it, so FixedUpdate timers and
    /// pending Invokes run five times slower until timeScale is set again.
    /// </summary>
    public void Enable_Description()
    {
        desc_Overlay.SetActive(true);
        Time.timeScale = 0.2f;
    }
    public void EnableLevelStartDesc()
    {
        DisablePlayerControls();
        DisableVehicleControls();
        Time.timeScale = 0.2f;
    }
    public void enableRespawnButton(bool value)
    {
        respawnButton.SetActive(value);
    }
    public void changecontrols()
    {
    }

    public void DisableAllControls()
    {
        DisablePlayerControls();
        DisableVehicleControls();
    }

    public void DisableVehicleControls()
    {
        btnFwdDrive.SetActive(false);
        btnRwdDrive.SetActive(false);
        leftSteerBtn.SetActive(false);
        rightSteerBtn.SetActive(false);
    }
    /// <summary>
    /// Unlike DisableVehicleControls, this also hides the siren button and the map.
    /// </summary>
    public void DisableVehicleUI()
    {
        btnFwdDrive.SetActive(false);
        btnRwdDrive.SetActive(false);
        leftSteerBtn.SetActive(false);
        rightSteerBtn.SetActive(false);
        sirenBtn.SetActive(false);
        Map.SetActive(false);
    }
    public void DisablePlayerControls()
    {
        joystick.SetActive(false);
    }

    /// <summary>
    /// Hides the joystick first so the walking and driving control sets are not shown together,
    /// then shows the driving buttons, siren and map and re-enables the map's Canvas.
    /// </summary>
    public void EnableVehicleControls()
    {
        DisablePlayerControls();
        btnFwdDrive.SetActive(true);
        btnRwdDrive.SetActive(true);
        leftSteerBtn.SetActive(true);
        rightSteerBtn.SetActive(true);

        sirenBtn.SetActive(true);
        Map.SetActive(true);
        Map.GetComponentInParent<Canvas>().enabled = true; 
    }

    public void EnablePlayerControls()
    {
        // The joystick is activated before its Canvas is looked up: on some engine versions the
        // lookup finds nothing from an inactive object.
        joystick.SetActive(true);
        joystick.GetComponentInParent<Canvas>().enabled = true;
        DisableVehicleControls();
        Map.SetActive(false);
        sirenBtn.SetActive(false);
    }
	public void SetVehicleCamera(){}
    

    /// <summary>
    /// 0 shows the vehicle exit button; any other value shows the ship exit button instead.
    /// </summary>
    public void EnableVehicleExitBtn(int i)
    {
        if(i==0)
            vehicleExitBtn.SetActive(true);
        else
            EnableShipExitBtn();
    }
    public void EnableShipExitBtn()
    {
        shipExitBtn.SetActive(true);
    }
    public void EnableVehicleExitBtn(GameObject obj)
    {
        vehicleExitBtn.SetActive(true);
    }

    /// <summary>
    /// Both exit handlers at the end of the class call this, so pressing either one hides both exit
    /// buttons.
    /// </summary>
    public void DisableVehicleExitBtn()
    {
        vehicleExitBtn.SetActive(false);
        shipExitBtn.SetActive(false);
    }
    


    #region Dialogue Box
    public void showDialogue(string text)
    {

        Invoke("enableDialogueBox", 0.5f);
    }
    /// <summary>
    /// Shows the box at once and hides it 9 s later; each call schedules its own hide.
    /// </summary>
    public void showDialogueAtEnd(string text)
    {
        DialogueBox.SetActive(true);
        Invoke("disableDialogueBox", 9);
    }
    public void disableDialogueBox()
    {
        DialogueBox.SetActive(false);
    }

    void disableDialogueBoxAtEnd()
    {
        DialogueBox.SetActive(false);
    }
    void enableDialogueBox()
    {
        DialogueBox.SetActive(true);
    }
    void enableDialogueBoxAtEnd()
    {
        DialogueBox.SetActive(true);
        Invoke("disableDialogueBoxAtEnd", 3);
    }
    #endregion

    /// <summary>
    /// Waits one second, then sets isAccel just as holding the forward button does; the later waits
    /// change nothing.
    /// </summary>
    IEnumerator CountDownRoutine()
    {
        yield return new WaitForSeconds(1f);
         
                isAccel = true;

        yield return new WaitForSeconds(0.5f);
        yield return null;
    }

    public void AddTime(float Time)
    {
        time = Time;
    }

    public void showBrakesCoolDownTimer(int time)
    {
        
    }

    public void setLives(int lives)
    {
    }

    void hideInstruction()
    {
    }
    public void BlackOut()
    {
    }

    #region control//Button controls
    public void ChangeReceiverAvatars()
    {
    }
    /// <summary>
    /// Starts the call sequence. AcceptCall shows receiverBox 1.5 s later; that box hides after 5 s
    /// and gives way to receiverBox_2 through SendTeam, and startLevel closes it. humanAvatars
    /// needs at least two entries.
    /// </summary>
    public void ShowCall()
    {
        humanAvatars[0].gameObject.SetActive(true);
        humanAvatars[1].gameObject.SetActive(true);
        callBox.SetActive(true);
    }
    public void AcceptCall()
    {
        CallContent();
    }
    public void CallContent()
    {
        callBox.SetActive(false);
        // These delays are in scaled time, so a timeScale of 0 holds the sequence where it is.
        Invoke("ReceiverBox", 1.5f);
    }
    void ReceiverBox()
    {
        receiverBox.SetActive(true);
        Invoke("ReceiverBoxDeactive", 5f);
    }
    void ReceiverBoxDeactive()
    {
        receiverBox.SetActive(false);
        SendTeam();
    }
    public void SendTeam()
    {
        receiverBox.SetActive(false);
        receiverBox_2.SetActive(true);
    }
    public void startLevel()
    {
        receiverBox_2.SetActive(false);
        humanAvatars[0].gameObject.SetActive(false);
        humanAvatars[1].gameObject.SetActive(false);
    }

    #endregion
    /// <summary>
    /// Triples game speed: FixedUpdate then runs three times as often per real second, so the
    /// timers and the yaw and pitch values advance faster.
    /// </summary>
    public void OnPressFastFrwBtn()
    {
        Time.timeScale = 3f;
    }
    /// <summary>
    /// Stores the tutorial as seen in UserPrefs and sets acceleration directly; it does not set
    /// startTime.
    /// </summary>
    public void OnClickSkipTutorial()
    {
        UserPrefs.isTutorialShown = true;
        isAccel = true;
    }

    /// <summary>
    /// timeScale 0 stops FixedUpdate and Invoke timers until deactiveBuyNewCarTutorial sets
    /// timeScale to 1, whatever it was before.
    /// </summary>
    public void ShowBuyNewCarTutorial()
    {
        buyNewCarTutorial.SetActive(true);
        Time.timeScale = 0f;
        
    }
    public void deactiveBuyNewCarTutorial()
    {
        buyNewCarTutorial.SetActive(false);
        Time.timeScale = 1f;
    }
    public void OnClickNextTutorial()
    {
    }
    /// <summary>
    /// Looks for the Canvas only on the joystick's direct parent, unlike EnablePlayerControls,
    /// which searches upward; if the parent has no Canvas, GetComponent returns null.
    /// </summary>
    public void OnPressLvlDesOK()
    {
        lvl1Tutorial.SetActive(true);
        joystick.SetActive(true);
        joystick.transform.parent.GetComponent<Canvas>().enabled = true;
    }
    public void OnPressLvl1TutorialOK()
    {

        lvl1Tutorial.SetActive(false);
        startTime = true;
        GAManager.Instance.LogDesignEvent("Joystick Tutorial Cleared:Level" + UserPrefs.currentLevel);
    }

    /// <summary>
    /// Tutorial chain: Lvl1TutorialSwipe shows the swipe hint on level 1. This press closes it 1 s
    /// later through invokeLvl1TutorialSwipe, which opens the joystick tutorial, and
    /// OnPressLvl1TutorialOK then starts the level clock.
    /// </summary>
    public void OnPressLvl1TutorialSwipe()
    {
        Invoke("invokeLvl1TutorialSwipe", 1f);
    }
    
    public void invokeLvl1TutorialSwipe()
    {
        GAManager.Instance.LogDesignEvent("Swipe Tutorial Cleared:Level" + UserPrefs.currentLevel);
        lvl1Tutorial_Swipe.SetActive(false);
        OnPressLvlDesOK();
    }
    public void Lvl1TutorialSwipe()
    {
        if (UserPrefs.currentLevel == 1)
        {
            lvl1Tutorial_Swipe.SetActive(true);
            joystick.SetActive(false);
        }
        else
        {
          // Levels after the first skip both tutorials and start the clock at once.
          startTime = true;
        }
    }

    /// <summary>
    /// Ignored unless gameplay is running, so taps while already paused do nothing. timeScale 0
    /// also freezes the FixedUpdate timers.
    /// </summary>
    public void onClickPauseButton()
    {
        if (GameManager.Instance.GetCurrentGameState() != GameManager.GameState.GAMEPLAY)
        {
            return;
        }
        Time.timeScale = 0;
        GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.PAUSED);
        
    }
    public void OnPressJump()
    {
        isjump = true;
    }
    public void OnReleaseJump()
    {
        isjump = false;
    }
    public void onClickCameraButton()
    {
        if (GameManager.Instance.GetCurrentGameState() != GameManager.GameState.GAMEPLAY)
        {
            return;
        }
    }

    public void OnClickNextVehicle()
    {
    }
    public void OnClickPreviousVehicle()
    {
    }


    public void onPressRespawn(bool isDown)
    {
    }

    /// <summary>
    /// Presses outside GAMEPLAY are dropped, but the release handler clears the flag in any state.
    /// </summary>
    public void onPressAccelerateForward(bool isDown)
    {
        if (GameManager.Instance.GetCurrentGameState() != GameManager.GameState.GAMEPLAY)
        {
            return;
        }
        isAccel = true;
        
    }

    public void onReleaseAccelerateForward()
    {
        isAccel = false;
    }
    public void onPressBoost(bool isDown)
    {
    }
    public void onReleaseBoost()
    {
    }
    /// <summary>
    /// The brake button drives the reverse flag.
    /// </summary>
    public void onPressBrake(bool isDown)
    {
        isReverse = true;
    }
    public void onReleaseBrake()
    {
        isReverse = false;
    }

    public void onPressTurnLeft(bool isDown)
    {
        isLeft = true;
    }
    public void onReleaseTurnLeft()
    {
        isLeft = false;
    }
    public void onPressTurnRight(bool isDown)
    {
        isRight = true;
    }
    public void onReleaseTurnRight()
    {
        isRight = false;
    }
    public void PlaySound()
    {
    }
    #region RescueTool
    public void doActvity()
    {
        isActivityTimer = false;
        activityTimerBox.SetActive(false);
        GameManager.Instance.ChangeState(GameManager.SoundState.STOPLOOP);
    }
    #endregion
    /// <summary>
    /// sirenValue starts true, so the first press sets it false.
    /// </summary>
    public void turnOnSiren()
    {
        sirenValue = !sirenValue;
    }
    bool sirenValue = true;
    void CancelInvokeTalk()
    {
    }

    #region Hose Control Buttons
    /// <summary>
    /// Hose aiming also raises the steering flag, so any reader of isLeft sees this press;
    /// isYawLeft feeds the yaw accumulation in FixedUpdate.
    /// </summary>
    public void onPressHoseTurnLeft()
    {
        isYawLeft = true;
        isAimHorrizontal = true;
        isLeft = true;
    }
    /// <summary>
    /// Clears all three flags that the press set.
    /// </summary>
    public void onReleaseHoseTurnLeft()
    {
        isAimHorrizontal = false;
        isLeft = false;
        isYawLeft = false;

    }
    public void onPressHoseTurnRight()
    {
        isYawRight = true;
        isAimHorrizontal = true;
        isRight = true;
    }
    public void onReleaseHoseTurnRight()
    {
        isYawRight = false;
        isAimHorrizontal = false;
        isRight = false;
    }
    /// <summary>
    /// Up and down share isAimVertical, so releasing one while the other is held clears it.
    /// </summary>
    public void onPressHoseUp()
    {
        isAimVertical = true;
        isPitchUp = true;
    }
    public void onReleaseHoseUp()
    {
        isAimVertical = false;
        isPitchUp = false;
    }
    public void onPressHoseDown()
    {
        isAimVertical = true;
        isPitchDown = true;
    }
    public void onReleaseHoseDown()
    {
        isAimVertical = false;
        isPitchDown = false;
    }
    #endregion

    public void OnPressWoodCutBtn()
    {
    }

    public void onWaterHoseBtnPress()
    {
    }

    public void onWaterHoseBtnRelease()
    {
    }

    public void OnPressVehicleExitBtn()
    {
        DisableVehicleExitBtn();
    }
    public void OnPressShipExitBtn()
    {
        DisableVehicleExitBtn();
    }
}
