/*
 * Drives one level button on the level selection screen. The button's GameObject name must be its
 * level number, since every use parses it with int.Parse. Start and RefreshStatus choose the
 * button's look from the highest unlocked level of the current episode. OnClick either opens that
 * level or raises a state change for a locked one.
 */
using UnityEngine;

public class LevelSelectionMenuListnerNew : MonoBehaviour {
    public GameObject lockedSprite;
    public GameObject SelectedSprite;
    public GameObject watchVideo;
    public GameObject number;
    public static int CurrentLevelClicked;
    
	// Use this for initialization
	void Start () {

        // Static, so every button's Start resets the shared last-clicked level.
        CurrentLevelClicked = -1;
        RefreshStatus();
        
        if (UserPrefs.currentLevel == int.Parse(gameObject.name) && int.Parse(gameObject.name) <= UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode-1])
        {
            if (SelectedSprite)
            {
                SelectedSprite.SetActive(true);
            }
        }
        else
        {
            if (SelectedSprite)
            {
                SelectedSprite.SetActive(false);
            }
        }
       
        if(UserPrefs.currentEpisode == 2 & int.Parse(gameObject.name) > 10)
        {
            gameObject.SetActive(false);
        }
	}

    public void RefreshStatus()
    {
        // With highest unlocked level 4, level 4 shows its number, level 5 shows the watch-video
        // badge, and levels 6 and up show the lock. Levels below 4 keep their scene setup.
        if (int.Parse(gameObject.name) >= UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode - 1]) 
        {
            if (int.Parse(gameObject.name) - UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode - 1] == 1)
            {
                watchVideo.SetActive(true);
                number.SetActive(false);
                lockedSprite.SetActive(false);
            }
            else if(int.Parse(gameObject.name) - UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode - 1] == 0)
            {
                watchVideo.SetActive(false);
                number.SetActive(true);
                lockedSprite.SetActive(false);
            }
            else
            {
                if (lockedSprite != null)
                {
                    lockedSprite.SetActive(true);
                }
            }
        }
    }

    void OnClick()
    {
        CurrentLevelClicked = int.Parse(gameObject.name);
        if (UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode-1] >= int.Parse(gameObject.name))
        {
            UserPrefs.currentLevel = int.Parse(gameObject.name);
            GAManager.Instance.LogDesignEvent("LevelSelectionMenu:Episode" +UserPrefs.currentEpisode+ ":Level" + UserPrefs.currentLevel + ":Selected");
            GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
            MenuManager.Instance.SwitchNextMenu();
        }
        else
		{
            // Clicking the level just past the highest unlocked one (5 when 4 is unlocked) asks to
            // unlock it; any later level is reported as not unlocked.
            if (CurrentLevelClicked - 1 == UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode - 1])
            {
                GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LOCKEDLEVELUNLOCK);
            }
            else
            {
                GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELNOTUNLOCKED);
            }
		}
    }
}
