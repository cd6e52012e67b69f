/*
 * Builds a fresh list of levels numbered 1 to TotalLevels and marks level 10 as current. It then
 * plays scene "011" with the action, right and left commands. Finally it checks the box counter,
 * the DataCluster, the win window, the next level's status and the level achievement.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

public class WinTest : GameTest
{
    [Fact]
    public void PushingTheBoxIntoTheMagnetAndReachingTheDataWinsTheLevel()
    {
        LevelManager.Levels = Enumerable.Range(1, gameManager.TotalLevels).Select(i => new Level(i)).ToList();
        LevelManager.SetCurrentLevel(10);
        Load("011");
        Do("action");
        Do("right 150");
        // "1/1" shows that the only box now sits in the magnet, which reveals the DataCluster.
        Assert.Equal("1/1", Named("Boxes").GetComponent<UnityEngine.UI.Text>().text);
        Assert.True(Named("DataCluster").activeSelf);
        Do("left 240");
        Assert.True(gameManager.Win);
        Assert.True(Named("WinWindow").activeSelf);
        Assert.False(LevelManager.Levels[11].GetLevelStatus());
        Assert.Equal(100, ((Local)Social.Active).Achievements["ACHIEVEMENT_ID_LEVEL_10"]);
    }
}
