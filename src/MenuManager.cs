using UnityEngine;

/// <summary>
/// Shows one menu of an ordered list at a time.
/// </summary>
public class MenuManager : MonoBehaviour {
    public static MenuManager Instance;
    public GameObject[] menus;
    public int currentMenu;

    void Awake()
    {
        Instance = this;
    }

    public void SwitchNextMenu()
    {
        menus[currentMenu].SetActive(false);
        currentMenu++;
        menus[currentMenu].SetActive(true);
    }

    public void SwitchPreviousMenu()
    {
        menus[currentMenu].SetActive(false);
        currentMenu--;
        menus[currentMenu].SetActive(true);
    }
}
