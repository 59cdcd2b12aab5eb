/// <summary>
/// The player's saved preferences and progress; episode and level numbers are one-based.
/// </summary>
public class UserPrefs {
    public static bool isSound = true;
    public static bool isTutorialShown;
    public static int currentEpisode = 1;
    public static int currentLevel = 1;
    /// <summary>
    /// The highest unlocked level of each episode, indexed by episode - 1.
    /// </summary>
    public static int[] unlockLevelsArrays = { 1, 1 };
}
