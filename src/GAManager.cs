/*
 * Forwards the game's progression and design events unchanged to the GameAnalytics SDK; Awake
 * stores the component in the static Instance, so callers reach it as GAManager.Instance once its
 * object has woken.
 */
using UnityEngine;
using GameAnalyticsSDK;

/// <summary>
/// Hands the game's analytics events on to GameAnalytics.
/// </summary>
public class GAManager : MonoBehaviour {
    public static GAManager Instance;

    void Awake()
    {
        Instance = this;
    }

    public void LogProgressionEvent(GAProgressionStatus status, string progression01, string progression02, string progression03)
    {
        GameAnalytics.NewProgressionEvent(status, progression01, progression02, progression03);
    }

    public void LogDesignEvent(string eventName)
    {
        GameAnalytics.NewDesignEvent(eventName);
    }
}
