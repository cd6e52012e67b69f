using System;

/// <summary>
/// Static state of the game, saved by DataHandler, and of the level being played.
/// </summary>
public static class gameManager
{
    // Default comes first, so a save without a choice still shows the rating prompt.
    public enum RateWindowStatus { Default, Never }

    public static int TotalLevels = 100;

    //Settings and progress (first-run values match DataHandler's PlayerData)
    public static bool GameSound = true;
    public static bool GameMusic = true;
    public static bool EnableMobileControls = true;
    public static bool FullGame;
    public static bool ZoomBar;
    public static int Energy = 30;
    public static int MaxEnergy = 20;
    // Seconds per energy unit.
    public static int RechargeTime = 1200;
    public static int ShowRatingWindowAtLevel = 8;
    public static RateWindowStatus ShowRateWindow;
    public static int CurrentSkinIndex;
    public static DateTime LastGeneratedEnergy;
    public static DateTime LastTimeGamePlayed;
    public static int ConsecutiveDays;

    //The level being played (cleared by SceneLoader on every load)
    public static bool Win;
    public static bool Lose;
    public static bool LevelCleared;
    public static int AttachedBoxes;
    public static int CollectedStars;

    public static void CalculateScore()
    {
        Win = true;
        if (CollectedStars > LevelManager.currentLevel.GetLevelStars())
            LevelManager.currentLevel.SetLevelStars(CollectedStars);
        // UnlockLevel takes a list index, and level n sits at index n - 1, so this is the next level.
        LevelManager.UnlockLevel(LevelManager.currentLevel.GetLevelNumber());
        GameServices.UnlockAchievement();
    }
}
