/*
 * Wraps Google Play Games sign-in and achievement reporting behind static calls. Login makes the
 * Play Games platform the active Social platform and starts authentication, while every
 * achievement is reported at 100 percent progress with the result ignored. AchievementsList picks
 * a level achievement ID from the current level number.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class GameServices : MonoBehaviour {
    static bool LoggedIn = false;

	void Start ()
    {

    }

    public static void Login()
    {
        PlayGamesPlatform.Activate();
        // LoggedIn is only set by a successful callback, so a failed or pending sign-in lets the
        // next call try again; Activate runs on every call.
        if (!LoggedIn && !Social.localUser.authenticated)
        {
            Social.localUser.Authenticate(
                (bool success) =>
                {
                    if (success)
                    {
                        LoggedIn = true;
                    }
                }
            );
        }
    }

    public static void UnlockAchievement()
    {
        // Passes whatever AchievementsList returns, including an empty string when the level is 10
        // or lower.
        Social.ReportProgress(AchievementsList(), 100, (bool Achsuccess) => { });
    }

    public static void UnlockAchievement(string ID)
    {
        Social.ReportProgress(ID, 100, (bool Achsuccess) => { });
    }

    public void UnlockStoryBeginningAchievement()
    {
        UnlockAchievement("ACHIEVEMENT_ID_STORY_BEGINNING");
    }

    public static string AchievementsList()
    {
        // Each later check overwrites id, so the highest passed threshold wins: level 35 passes
        // >10, >20 and >30 and yields ACHIEVEMENT_ID_LEVEL_30, level 100 yields LEVEL_100, and any
        // level above 100 stays at LEVEL_90.
        string id = string.Empty;

        if (LevelManager.currentLevel.GetLevelNumber() > 10)
            id = "ACHIEVEMENT_ID_LEVEL_10";

        if (LevelManager.currentLevel.GetLevelNumber() > 20)
            id = "ACHIEVEMENT_ID_LEVEL_20";

        if (LevelManager.currentLevel.GetLevelNumber() > 30)
            id = "ACHIEVEMENT_ID_LEVEL_30";

        if (LevelManager.currentLevel.GetLevelNumber() > 40)
            id = "ACHIEVEMENT_ID_LEVEL_40";

        if (LevelManager.currentLevel.GetLevelNumber() > 50)
            id = "ACHIEVEMENT_ID_LEVEL_50";

        if (LevelManager.currentLevel.GetLevelNumber() > 60)
            id = "ACHIEVEMENT_ID_LEVEL_60";

        if (LevelManager.currentLevel.GetLevelNumber() > 70)
            id = "ACHIEVEMENT_ID_LEVEL_70";

        if (LevelManager.currentLevel.GetLevelNumber() > 80)
            id = "ACHIEVEMENT_ID_LEVEL_80";

        if (LevelManager.currentLevel.GetLevelNumber() > 90)
            id = "ACHIEVEMENT_ID_LEVEL_90";

        if (LevelManager.currentLevel.GetLevelNumber() == 100)
            id = "ACHIEVEMENT_ID_LEVEL_100";

        return id;
    }
}
