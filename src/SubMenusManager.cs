using UnityEngine;

/// <summary>
/// Keeps the play screen's HUD.
/// </summary>
public class SubMenusManager : MonoBehaviour {
    public static SubMenusManager Instance;
    public GameObject hud;

    void Awake()
    {
        Instance = this;
    }

    public void SetHud(GameObject hud)
    {
        this.hud = hud;
    }
}
