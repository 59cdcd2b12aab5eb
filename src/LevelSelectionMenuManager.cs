/*
 * Shows the level selection pages, one panel per eight levels. It opens on the page holding the
 * highest unlocked level, and the player can page left or right with wraparound. Back, Shop and
 * UnlockAllLevels only hand off to GameManager or MenuManager state changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectionMenuManager : MonoBehaviour {
    public GameObject[] panels;
    public GameObject unlockAllBtn;
    
    int currentPanel;
    int levelsPerPanel = 8;

	void Start () 
	{
        
        RefreshStatus();
	}
    public void RefreshStatus()
    {
        // Opens on the page holding the highest unlocked level of the current episode: with eight
        // per page, level 9 gives (9 - 1) / 8 = page 1. The index is not checked against
        // panels.Length.
        currentPanel = (UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode - 1] - 1) / levelsPerPanel;
        for (int i = 0; i < panels.Length; i++)
        {
            if (i == currentPanel)
            {
                panels[i].SetActive(true);
            }
            else
            {
                panels[i].SetActive(false);
            }
        }
    }
    void Update()
    {
    }

    public void Back( )
	{
        GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
        MenuManager.Instance.SwitchPreviousMenu();
    }

    public void Shop()
    {
        // Frees unreferenced assets before switching to the store state.
        Resources.UnloadUnusedAssets();
        GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.STORE);
    }

    public void UnlockAllLevels()
    {
    GameManager.Instance.ChangeState(GameManager.GameState.UNLOCKALLLEVELS);
    }

    /// <summary>
    /// Wraps from the first page to the last. The panel is reset to local zero, then
    /// iTween.MoveFrom slides it in from x = -700 over 1.3 s.
    /// </summary>
    public void LeftPanel()
    {
        panels[currentPanel].SetActive(false);
        currentPanel = (currentPanel == 0) ? panels.Length - 1 : currentPanel - 1;
        panels[currentPanel].SetActive(true);
        panels[currentPanel].transform.localPosition = new Vector3(0, 0, 0);
        iTween.MoveFrom(panels[currentPanel], iTween.Hash("x", -700, "time", 1.3f, "isLocal", true, "easeType", iTween.EaseType.easeOutCubic));

    }

    /// <summary>
    /// Wraps from the last page to the first and slides the new page in from x = +700.
    /// </summary>
    public void RightPanel()
    {
        panels[currentPanel].SetActive(false);
        currentPanel = (currentPanel == panels.Length - 1) ? 0 : currentPanel + 1;
        panels[currentPanel].SetActive(true);
        panels[currentPanel].transform.localPosition = new Vector3(0, 0, 0);
        iTween.MoveFrom(panels[currentPanel], iTween.Hash("x", 700, "time", 1.3f, "isLocal", true, "easeType", iTween.EaseType.easeOutCubic));
    }

}
