/*
 * Drives start-up as a player would: scenes are loaded with Load, commands are sent with Do and
 * frames are stepped with Host.Frame. Each test then checks the scene name, the time scale, the
 * shown text, the achievements recorded on the Local social platform, or the save file in
 * SaveFolder. The quit test calls Host.Reset and ResetStatics between the two runs, so only what
 * quitting wrote to Data.dat can carry over.
 */
using System.IO;
using System.Linq;
using System.Text;
using StandIn;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using Xunit;

/// <summary>Start-up, the story opening, the language and the save, and the rules they rest on.</summary>
public class StartTests : GameTest
{
    /// <summary>
    /// The quit test expects this file to be written, and the unreadable-save test overwrites it
    /// before start-up.
    /// </summary>
    string DataFile => Path.Combine(SaveFolder, "Data.dat");

    static string Text(string name) => Named(name).GetComponent<Text>().text;

    /// <summary>
    /// Becomes true once the story scene has reported its achievement; the cast throws if
    /// Social.Active is not Local.
    /// </summary>
    static bool StoryPlayed => ((Local)Social.Active).Achievements.ContainsKey("ACHIEVEMENT_ID_STORY_BEGINNING");

    [Fact]
    public void AFirstStartAsksForTheLanguageWithTimeFrozenThenGoesToTheStory()
    {
        Load("Splash");
        Assert.Equal("Splash", SceneName);
        // Time stays frozen while the language window waits for a choice.
        Assert.Equal(0, Time.timeScale);
        Assert.True(Named("LanguageWindow").activeSelf);

        // Every character must lie in the Arabic presentation-forms block, so the label is already
        // shaped and has no spaces.
        Assert.All(Text("Arabic"), c => Assert.InRange(c, '\uFE70', '\uFEFF'));

        Find<LanguageManager>().SetLanguage("German");
        Find<LanguageManager>().Resume();
        // Steps at most 600 frames, so a start-up that never leaves Splash or Loading fails the
        // assert instead of looping forever.
        for (int i = 0; i < 600 && (SceneName == "Splash" || SceneName == "Loading"); i++) Host.Frame();
        Assert.Equal("Story_Begining", SceneName);
    }

    [Fact]
    public void TheStoryReportsItsAchievementAndGoesOnToTheMenu()
    {
        Load("Story_Begining");
        Assert.Equal("Main", SceneName);
        Assert.Equal(100, ((Local)Social.Active).Achievements["ACHIEVEMENT_ID_STORY_BEGINNING"]);
    }

    [Fact]
    public void ChoosingALanguageInTheMenuReloadsItWithEveryLabelInThatLanguage()
    {
        Load("Main");
        GameObject before = Named("TitleLevels");
        // Freezing time first shows that the language change sets the time scale back to 1.
        Time.timeScale = 0;
        Do("lang French");
        Assert.Equal("Main", SceneName);
        Assert.Equal(1, Time.timeScale);
        // A different object proves the scene was reloaded, not edited in place.
        Assert.NotSame(before, Named("TitleLevels"));
        var french = new French();
        // Each StringName must match a field of Language, since GetField gives null for an unknown
        // name and GetValue would then throw.
        foreach (LanguageLoader label in UnityEngine.Object.FindObjectsOfType(typeof(LanguageLoader)).Cast<LanguageLoader>())
            Assert.Equal(typeof(Language).GetField(label.StringName).GetValue(french), label.GetComponent<Text>().text);

        Do("lang Arabic");
        string shaped = Text("TitleLevels");
        Assert.All(shaped, c => Assert.InRange(c, '\uFE70', '\uFEFF'));
        // NFKC maps the presentation forms back to base letters, and reversing restores reading
        // order, so the result equals the plain Levels string.
        Assert.Equal(new Arabic().Levels, new string(shaped.Normalize(NormalizationForm.FormKC).Reverse().ToArray()));
    }

    [Fact]
    public void QuittingSavesAndTheNextStartBringsEverythingBack()
    {
        Load("Main");
        Do("zoombar");
        Do("music");
        // Each value is changed away from its default, so the second run can prove that it came
        // from the save.
        LevelManager.Levels[0].SetLevelStars(2);
        LevelManager.Levels[1].Unlock();
        gameManager.Energy = 12;
        Store.UsedCodes.Add("USED-CODE");
        Do("lang Spanish");
        Do("quit");
        Assert.True(File.Exists(DataFile));

        Host.Reset();
        ResetStatics();
        Load("Splash");
        Assert.Equal("Main", SceneName);
        Assert.False(StoryPlayed);
        Assert.Equal(LanguageManager.SupportedLanguages.Spanish, LanguageManager.CurrentLanguage);
        Assert.Equal(new Spanish().Levels, Text("TitleLevels"));
        Assert.True(gameManager.ZoomBar);
        Assert.False(gameManager.GameMusic);
        // Counters are zero-padded to three digits: energy 12 shows as "012" and 2 stars as "002".
        Assert.Equal("012", Text("Energy"));
        Assert.Equal("002", Text("Stars"));
        // The level unlocked before quitting now reads false, while the untouched next level still
        // reads true.
        Assert.False(LevelManager.Levels[1].GetLevelStatus());
        Assert.True(LevelManager.Levels[2].GetLevelStatus());
        Assert.Equal(new[] { "USED-CODE" }, Store.UsedCodes);
    }

    [Fact]
    public void AnUnknownKeyGivesAnEmptyLabelAndAnUnknownLanguageNameChangesNothing()
    {
        Load("Main");
        var languages = Find<LanguageManager>();
        languages.SetLanguage("French");
        Assert.Null(LanguageManager.GetStringValue("NoSuchKey"));
        var go = Scenes.Ui("Label", null, typeof(Text));
        go.GetComponent<Text>().text = "placeholder";
        // The loader is added while the object is inactive, so it reads StringName only when the
        // object is enabled, after the name is set.
        go.SetActive(false);
        go.AddComponent<LanguageLoader>().StringName = "NoSuchKey";
        go.SetActive(true);
        Assert.True(string.IsNullOrEmpty(go.GetComponent<Text>().text));

        // The lowercase name matches no language, so French stays current.
        languages.SetLanguage("french");
        Assert.Equal(LanguageManager.SupportedLanguages.French, LanguageManager.CurrentLanguage);
        Assert.Equal(new French().Levels, LanguageManager.GetStringValue("Levels"));
    }

    [Fact]
    public void AnUnreadableSaveStillLeadsToTheMenuWithTheFirstValues()
    {
        File.WriteAllBytes(DataFile, Encoding.ASCII.GetBytes("not a save"));
        // A non-default energy shows that start-up replaced it with the first value of 30.
        gameManager.Energy = 5;
        Load("Splash");
        Assert.True(Named("LanguageWindow").activeSelf);
        Do("lang English");
        Assert.Equal("Main", SceneName);
        Assert.False(StoryPlayed);
        Assert.Equal(30, gameManager.Energy);
        Assert.Equal(gameManager.TotalLevels, LevelManager.Levels.Count);
        Assert.False(LevelManager.Levels[0].GetLevelStatus());
        Assert.True(LevelManager.Levels[1].GetLevelStatus());
    }
}
