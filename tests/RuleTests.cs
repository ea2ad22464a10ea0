/*
 * xUnit tests that start a scene through the GameTest base, drive it with scripted command
 * strings, and assert on the manager singletons, object positions, points and printed output. Each
 * test calls Start first, and one test starts three scenes in a row, expecting the degree picked
 * in Main_Menu to still hold in Level_01.
 */
using System.Linq;
using MoreMountains.InfiniteRunnerEngine;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and error paths that the game's features rest on.
/// </summary>
public class RuleTests : GameTest
{
    [Fact]
    public void DifficultyDerivesItsValuesAndOtherDegreesKeepThem()
    {
        Start("Main_Menu");
        Assert.Equal(1, SettingsManager.instance.difficultyDegree);
        Assert.Equal(10, SettingsManager.instance.pointsToDriveBossBack);
        Assert.Equal(0f, SettingsManager.instance.levelSpeedUpModifier);
        // After degree 2 then 3, the values move from 10 points and no speed-up at the starting
        // degree 1 to 15 points and a modifier of 1.
        Do("click Menu SetDifficultyDegree 2", "click Menu SetDifficultyDegree 3");
        Assert.Equal(3, SettingsManager.instance.difficultyDegree);
        Assert.Equal(15, SettingsManager.instance.pointsToDriveBossBack);
        Assert.Equal(1f, SettingsManager.instance.levelSpeedUpModifier);
    }

    [Fact]
    public void BossGoesBackOnlyWhenThePointsLandExactlyOnTheThreshold()
    {
        Start("Level_01");
        // Prepend puts BadPoster1 before GoodPoster1 to 9, and the boss stays at x 2 after these
        // ten touches.
        Do(Enumerable.Range(1, 9).Select(i => "touch GoodPoster" + i).Prepend("touch BadPoster1").ToArray());
        Assert.Equal(2f, Get("Boss").transform.position.x);
        // The tenth good poster moves the boss to x 0.
        Do("touch GoodPoster10");
        Assert.Equal(0f, Get("Boss").transform.position.x);
        Do("touch BadPoster2", "touch GoodPoster11");
        Assert.Equal(2f, Get("Boss").transform.position.x);
    }

    [Fact]
    public void BadPosterResetsThePointsOnHardOnly()
    {
        Start("Level_01");
        Do("touch GoodPoster1", "touch BadPoster1");
        Assert.Equal(1f, GameManager.Instance.Points);

        // The menu is reloaded only to set degree 2; after that, the same two touches leave 0
        // points instead of 1.
        Start("Main_Menu");
        Do("click Menu SetDifficultyDegree 2");
        Start("Level_01");
        Do("touch GoodPoster1", "touch BadPoster1");
        Assert.Equal(0f, GameManager.Instance.Points);
    }

    [Fact]
    public void FirstManagersSurviveASceneLoadAndLaterCopiesDestroyThemselves()
    {
        Start("Main_Menu");
        AudioManager audioManager = AudioManager.instance;
        SettingsManager settingsManager = SettingsManager.instance;
        // The wait gives the load by index 1 time to run before the checks.
        Do("click Menu LoadByIndex 1", "wait 0.1");
        Assert.Same(audioManager, AudioManager.instance);
        Assert.Same(settingsManager, SettingsManager.instance);
        // Single throws if a second object with this name survived, so this also checks that later
        // copies are gone.
        Assert.Same(audioManager.gameObject, Host.Objects.Single(o => o.name == "AudioManager"));
        Assert.Same(settingsManager.gameObject, Host.Objects.Single(o => o.name == "SettingsManager"));
    }

    [Fact]
    public void MissingClipPlaysNothing()
    {
        Start("Main_Menu");
        Printed();
        Do("click Menu PlaySound");
        Assert.DoesNotContain("plays once", Printed());
    }

    [Fact]
    public void TutorialBubbleWithNoPlayerSaysSo()
    {
        Start("Level_01");
        // The player is deactivated before the wait, so the bubble finds none.
        Get("Player").SetActive(false);
        Do("wait 1.1");
        Assert.Contains("TutorialBubble: There was no player to find.", Printed());
    }
}
