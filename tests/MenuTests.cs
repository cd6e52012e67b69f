/*
 * Each test prepares the menu's static state, loads "Main" and drives it with typed commands
 * through Do, or calls the static helpers under the menu directly with no scene loaded. Unlocked
 * builds LevelManager.Levels before a load, so the menu works from that list rather than building
 * its own, and later loads keep it. The tests cover level paging and loading, sound options, the
 * rating prompt, achievements, energy recharge and reminders, the store and redeem codes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Assets.SimpleAndroidNotifications;
using GooglePlayGames;
using StandIn;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The menu's jobs, then the rules they rest on.</summary>
public class MenuTests : GameTest
{
    static void Unlocked(int count)
    {
        // The list holds TotalLevels levels numbered from 1; the loop unlocks by index, so
        // Unlocked(7) unlocks indices 0 to 6.
        LevelManager.Levels = Enumerable.Range(1, gameManager.TotalLevels).Select(i => new Level(i)).ToList();
        for (int i = 0; i < count; i++) LevelManager.UnlockLevel(i);
    }

    static LevelManager Menu => Find<LevelManager>();

    /// <summary>
    /// Null when the scene has no RateUsBehaviour, as after "rate now".
    /// </summary>
    static GameObject Rating => Find<RateUsBehaviour>()?.transform.GetChild(0).gameObject;

    [Fact]
    public void FirstRunBuildsTheLevelsAndShowsTheFirstPage()
    {
        Load("Main");
        // With no saved list, the first run builds all 100 levels.
        Assert.Equal(100, LevelManager.Levels.Count);
        Assert.False(LevelManager.Levels[0].GetLevelStatus());
        Transform[] buttons = Menu.LevelsPanel.Cast<Transform>().ToArray();
        // Nine buttons a page: 100 levels need 12 pages, since 11 pages hold 99.
        Assert.Equal(9, buttons.Length);
        Assert.Equal("1", buttons[0].GetChild(0).GetComponent<UnityEngine.UI.Text>().text);
        Assert.True(buttons.Skip(1).All(b => b.name == "Locked"));
        Assert.Equal("1/12", Menu.PageNumbers.text);
        Do("next");
        Assert.Equal("2/12", Menu.PageNumbers.text);
        Assert.Equal(9, Menu.LevelsPanel.childCount);
        Do("prev");
        Assert.Equal("1/12", Menu.PageNumbers.text);
        Assert.Equal("000", Menu.Stars.text);
        Assert.Equal("030", Menu.Energy.text);
        Assert.Equal("Sprite4", Menu.EnergyIcon.sprite.name);
        Assert.Equal("00:00", Menu.RechargeTimeUI.text);
        Assert.True(Menu.EnergyCount.activeSelf);

        gameManager.FullGame = true;
        Load("Main");
        // The full game hides the energy count, timer, store and offers buttons.
        Assert.False(Menu.EnergyCount.activeSelf || Menu.EnergyTimerUI.activeSelf || Menu.StoreButton.activeSelf || Menu.OffersButton.activeSelf);

        // Escape quits and writes Data.dat into this test's own save folder.
        Host.Press(KeyCode.Escape);
        Host.Frame();
        Assert.True(Application.isQuitting);
        Assert.True(File.Exists(Path.Combine(SaveFolder, "Data.dat")));
    }

    [Fact]
    public void ALevelButtonLoadsItsSceneThroughTheLoadingScreen()
    {
        Unlocked(7);
        Load("Main");
        var loads = new List<string>();
        // Every scene load is recorded, so the loading screen's own load shows before the level's.
        UnityAction<Scene, LoadSceneMode> record = (scene, mode) => loads.Add(scene.name);
        SceneManager.sceneLoaded += record;
        Do("level 7");
        SceneManager.sceneLoaded -= record;
        Assert.Equal(new[] { "Loading", "007" }, loads);
        Assert.Equal(7, LevelManager.currentLevel.GetLevelNumber());

        // Level 8 opens: on the way home the loading screen shows data 1–7 and fades the 7th in.
        LevelManager.UnlockLevel(7);
        // Two frames take the game from the level into the loading screen.
        Find<LevelUI>().Home();
        Host.Frame();
        Host.Frame();
        Assert.Equal("Loading", SceneName);
        var background = Find<LoadingBackgroundBehaviour>();
        // The first seven level data are shown and the eighth is not; the seventh starts clear and
        // is fully white once settling reaches Main.
        Assert.True(background.LevelsData.Take(7).All(d => d.activeSelf));
        Assert.False(background.LevelsData[7].activeSelf);
        SpriteRenderer newest = background.LevelsData[6].GetComponent<SpriteRenderer>();
        Assert.Equal(Color.clear, newest.color);
        Assert.False(background.Done);
        Program.Settle();
        Assert.Equal("Main", SceneName);
        Assert.Equal(Color.white, newest.color);
        Assert.True(background.Done);
    }

    [Fact]
    public void OptionsTogglesMuteMusicAndSounds()
    {
        Load("Main");
        // A second "music" turns it back on, so the camera's source is unmuted while sounds are
        // off.
        Do("music");
        Assert.False(gameManager.GameMusic);
        Assert.True(Camera.main.GetComponent<AudioSource>().mute);
        Do("music");
        Do("sounds");
        Assert.False(gameManager.GameSound);
        Assert.False(Camera.main.GetComponent<AudioSource>().mute);

        Load("001");
        // With sounds off, the level's robot and level-end sources are muted, while the music on
        // the camera plays.
        Assert.True(Named("Robot").GetComponent<AudioSource>().mute);
        Assert.True(Find<LevelEnd>().transform.GetChild(0).GetComponent<AudioSource>().mute);
        Assert.False(Camera.main.GetComponent<AudioSource>().mute);
    }

    [Fact]
    public void RateNowOpensTheStorePageAndThePromptNeverReturns()
    {
        Unlocked(9);
        // Nine levels unlocked with the current level set to 8 is enough for the prompt to show.
        LevelManager.SetCurrentLevel(8);
        Load("Main");
        Assert.True(Rating.activeSelf);
        Do("rate now");
        Assert.Equal("market://details?id=com.example.boxgame", Application.lastOpenedURL);
        // After rating, the next load has no prompt at all.
        Load("Main");
        Assert.Null(Find<RateUsBehaviour>());
    }

    [Fact]
    public void AchievementsLogInAndShowWhatTheLevelsUnlocked()
    {
        Unlocked(21);
        LevelManager.SetCurrentLevel(20);
        Load("Main");
        // The first press logs in to Play Games.
        Do("achievements");
        Assert.IsType<PlayGamesPlatform>(Social.Active);
        Assert.True(Social.localUser.authenticated);
        gameManager.CalculateScore();
        TextWriter console = Console.Out;
        var shown = new StringWriter();
        Console.SetOut(shown);
        // Console output is captured to read the achievement line; finally puts the console back
        // even if the command fails.
        try { Do("achievements"); }
        finally { Console.SetOut(console); }
        Assert.Contains("ACHIEVEMENT_ID_LEVEL_20 100%", shown.ToString());
    }

    [Fact]
    public void EnergyRechargesAndPausingLeavesOneFullEnergyReminder()
    {
        gameManager.Energy = 10;
        // RechargeTime + 330 s ago gives one recharge, 10 to 11, and leaves 330 s of the next unit
        // spent.
        gameManager.LastGeneratedEnergy = DateTime.Now.AddSeconds(-(gameManager.RechargeTime + 330));
        Load("Main");
        Assert.Equal("011", Menu.Energy.text);
        Assert.StartsWith("14:", Menu.RechargeTimeUI.text);

        // Two trips to the background still leave a single reminder, timed to the full-battery
        // estimate within a second.
        Do("background");
        Do("background");
        NotificationParams reminder = Assert.Single(NotificationManager.Pending);
        Assert.Equal("Energy is full!", reminder.Title);
        Assert.InRange((reminder.Delay - EnergyBehaviour.EstimateFullBatteryTimeSpan()).TotalSeconds, 0, 1);

        // A fresh load sets the in-focus display back to Notification and clears the pending
        // reminder.
        OneSignal.inFocusDisplayType = OneSignal.OSInFocusDisplayOption.None;
        Load("Main");
        Assert.True(OneSignal.Initialized);
        Assert.Equal(OneSignal.OSInFocusDisplayOption.Notification, OneSignal.inFocusDisplayType);
        Assert.Empty(NotificationManager.Pending);
    }

    [Fact]
    public void BuyingEnergyAddsItAndAnInvalidCodeChangesNothing()
    {
        Load("Main");
        // Buying Energy10 takes the starting 30 to 40 and shows the English EnergyAdded message in
        // the store.
        Do("buy Energy10");
        Assert.Equal(40, gameManager.Energy);
        Assert.True(Menu.store.gameObject.activeSelf);
        Assert.True(Menu.store.popupManager.Message.activeSelf);
        Assert.Equal(new English().EnergyAdded, Menu.store.popupManager.MessageText.text);

        // A rejected code leaves energy at 40 and adds nothing to the used codes.
        Do("redeem AAAAAA-AAAAAA");
        Assert.Equal(new English().InvalidCode, Menu.store.popupManager.MessageText.text);
        Assert.Equal(40, gameManager.Energy);
        Assert.Empty(Store.UsedCodes);
    }

    [Fact]
    public void LevelStarsAreClampedAtThree()
    {
        var level = new Level(1);
        level.SetLevelStars(5);
        Assert.Equal(3, level.GetLevelStars());
    }

    [Fact]
    public void PagesCoverEveryLevelAndTheMenuOpensOnTheLastUnlockedOne()
    {
        // 27 levels make 3 pages of 9, and level 10, the last unlocked, is on page 2.
        gameManager.TotalLevels = 27;
        Unlocked(10);
        Load("Main");
        Assert.Equal("2/3", Menu.PageNumbers.text);

        gameManager.TotalLevels = 28;
        // The list from Unlocked outlives the load, so level 28 is added by hand; 28 levels need 4
        // pages, the last holding one button.
        LevelManager.Levels.Add(new Level(28));
        Load("Main");
        Assert.Equal("2/4", Menu.PageNumbers.text);
        Do("next");
        Do("next");
        Assert.Equal("4/4", Menu.PageNumbers.text);
        Assert.Equal(1, Menu.LevelsPanel.childCount);
    }

    [Fact]
    public void TotalStarsStopAtTheFirstLockedLevelAndTheCurrentLevelStaysPastTheEnd()
    {
        Unlocked(2);
        int[] stars = { 3, 2, 1, 3 };
        // The total of 006 is 3 + 2 + 1 from the first three levels; the fourth level's 3 is not
        // counted.
        for (int i = 0; i < stars.Length; i++) LevelManager.Levels[i].SetLevelStars(stars[i]);
        Load("Main");
        Assert.Equal("006", Menu.Stars.text);

        // Asking for a level past the end returns false and leaves the current level at 1.
        Assert.False(LevelManager.SetCurrentLevel(100));
        Assert.Equal(1, LevelManager.currentLevel.GetLevelNumber());
    }

    [Fact]
    public void AchievementsGoToTheHighestThresholdPassed()
    {
        // Level 10 itself gets no id; one past it, level 11, gets the level-10 achievement.
        var expected = new Dictionary<int, string>
        {
            [10] = "", [11] = "ACHIEVEMENT_ID_LEVEL_10", [35] = "ACHIEVEMENT_ID_LEVEL_30",
            [95] = "ACHIEVEMENT_ID_LEVEL_90", [100] = "ACHIEVEMENT_ID_LEVEL_100",
        };
        foreach (var (level, id) in expected)
        {
            LevelManager.currentLevel = new Level(level);
            Assert.Equal(id, GameServices.AchievementsList());
        }
    }

    [Fact]
    public void RedeemRefusesShortCodesTooMuchEnergyAndExpiredCodes()
    {
        // A first group of five letters is refused.
        Assert.False(Redeem.IsCodeValid("AVWZA-AAAAAA"));

        // Asks for 50 energy; the limit is 30.
        Assert.True(Redeem.GetEnergyFromCode("AVWZAA-AAAAAA") > 30);
        Assert.False(Redeem.IsCodeValid("AVWZAA-AAAAAA"));

        // This code's energy is within the limit, but it has expired, so it is still refused.
        Assert.True(Redeem.GetEnergyFromCode("AAAAAA-AAAAAA") <= 30);
        Assert.True(Redeem.GetCodeExpiration("AAAAAA-AAAAAA") < DateTime.UtcNow);
        Assert.False(Redeem.IsCodeValid("AAAAAA-AAAAAA"));
    }

    [Fact]
    public void EnergyRechargesForEachElapsedUnitUpToFull()
    {
        TimeSpan unit = TimeSpan.FromSeconds(gameManager.RechargeTime);
        gameManager.Energy = 10;
        // Three units and 100 s ago take 10 to 13, and the 100 s already spent leave the timer in
        // its eighteenth minute.
        gameManager.LastGeneratedEnergy = DateTime.Now - 3 * unit - TimeSpan.FromSeconds(100);
        Assert.StartsWith("18:", EnergyBehaviour.GetNextRechargeTime());
        Assert.Equal(13, gameManager.Energy);

        gameManager.Energy = 19;
        // Five units would pass 20, so energy stops at 20, the timer shows "00:00" and
        // LastGeneratedEnergy is set to now.
        gameManager.LastGeneratedEnergy = DateTime.Now - 5 * unit;
        Assert.Equal("00:00", EnergyBehaviour.GetNextRechargeTime());
        Assert.Equal(20, gameManager.Energy);
        Assert.True(DateTime.Now - gameManager.LastGeneratedEnergy < TimeSpan.FromSeconds(1));
        Assert.Equal(TimeSpan.Zero, EnergyBehaviour.EstimateFullBatteryTimeSpan());
    }

    [Fact]
    public void RateLaterPutsThePromptOffForEightLevels()
    {
        Unlocked(17);
        LevelManager.SetCurrentLevel(8);
        Load("Main");
        // "Later" at level 8 moves the prompt to level 16, eight levels on.
        Do("rate later");
        Assert.Equal(16, gameManager.ShowRatingWindowAtLevel);
        Load("Main");
        Assert.False(Rating.activeSelf);
        // Reaching level 16 brings the prompt back.
        LevelManager.SetCurrentLevel(16);
        Load("Main");
        Assert.True(Rating.activeSelf);
    }
}
