/// <summary>
/// Fixed game data.
/// </summary>
public class Constants {
    /// <summary>
    /// Time limit in seconds of each level, indexed [episode - 1, level - 1].
    /// </summary>
    public static int[,] timePerLevel = {
        { 90, 95, 100, 105, 110, 115, 120, 125, 130, 135, 140, 145, 150, 155, 160, 165 },
        { 170, 175, 180, 185, 190, 195, 200, 205, 210, 215, 220, 225, 230, 235, 240, 245 },
    };
}
