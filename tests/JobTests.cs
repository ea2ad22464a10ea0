using System.Linq;
using MoreMountains.InfiniteRunnerEngine;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test for each thing the game does, played through the start's scenes and commands.
/// </summary>
public class JobTests : GameTest
{
    [Fact]
    public void VolumesAreSetSavedAndReadBackByTheNextStart()
    {
        Start("Main_Menu");
        Do("slide Music 0.5", "click AudioMenu SetMusicVolume", "slide Master 0.8", "click AudioMenu SetMasterVolume", "slide Sfx 0.25", "click AudioMenu SetSfxVolume");
        Assert.Equal(0.4f, Get("MusicSource 1").GetComponent<AudioSource>().volume);
        Assert.Equal(0.4f, Get("MusicSource 2").GetComponent<AudioSource>().volume);

        Start("Main_Menu");
        Assert.Equal(new[] { 0.8f, 0.5f, 0.25f }, new[] { "Master", "Music", "Sfx" }.Select(name => Get(name).GetComponent<Slider>().value));
        Printed();
        Do("key Space");
        Assert.Contains("masterVolumePercent= 0.8, sfxVolumePercent = 0.25, musicVolumePercent 0.5", Printed());
    }

    [Fact]
    public void SceneMusicStopsAndRestartsTheThemeOnlyWherePlayed()
    {
        Start("Main_Menu");
        Assert.Contains("MusicSource 1 stops no clip at volume 1\n[audio] MusicSource 1 plays theme at volume 1", Printed());
        Do("click Menu LoadByIndex 1", "wait 0.1");
        string intro = Printed();
        Assert.Contains("MusicSource 1 stops theme", intro);
        Assert.DoesNotContain("plays theme", intro);
        Do("click Cutscene LoadByIndex 2", "wait 0.1");
        Assert.Contains("MusicSource 1 stops theme at volume 1\n[audio] MusicSource 1 plays theme at volume 1", Printed());
    }

    [Fact]
    public void SoundEffectsPlayOnceAtSfxTimesMasterReadWhenTheyPlay()
    {
        Start("Main_Menu");
        Do("slide Sfx 0.5", "click AudioMenu SetSfxVolume", "click Menu PlaySound click");
        Assert.Contains("SfxSource plays once click at volume 0.5", Printed());
        Do("slide Master 0.5", "click AudioMenu SetMasterVolume", "click Menu LoadByIndex 2", "wait 0.1");
        Assert.Contains("SfxSource plays once start at volume 0.25", Printed());

        Start("Level_01_Intro");
        Do("click Cutscene PlaySound02");
        Assert.Contains("SfxSource plays once cut2 at volume 0.25", Printed());
    }

    [Fact]
    public void HardDifficultyIsSavedTogglesOnAndSwitchesOnTheHardSpawner()
    {
        Start("Main_Menu");
        Do("click Menu SetDifficultyDegree 2");
        Assert.Equal(15, SettingsManager.instance.pointsToDriveBossBack);
        Assert.Equal(1f, SettingsManager.instance.levelSpeedUpModifier);

        Start("Main_Menu");
        Assert.True(Get("Hard").GetComponent<Toggle>().isOn);
        Assert.False(Get("Normal").GetComponent<Toggle>().isOn);
        Do("click Menu LoadByIndex 2", "wait 0.1");
        Assert.True(Get("HardSpawner").active);
        Assert.False(Get("NormalSpawner").active);
    }

    [Fact]
    public void ButtonsLoadScenesAfterTheirDelayQuitAfterItAndTheGoalWins()
    {
        Start("Main_Menu");
        Do("click Menu LoadByIndex 5");
        Assert.Equal("Main_Menu", SceneManager.GetActiveScene().name);
        Do("wait 0.04");
        Assert.Equal("Level_02", SceneManager.GetActiveScene().name);
        Do("touch Goal");
        Assert.Equal("Level_02_Extro", SceneManager.GetActiveScene().name);

        Start("Main_Menu");
        Do("click Menu Quit", "wait 1.1");
        Assert.False(Host.QuitRequested);
        Do("wait 0.1");
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void IdeasAddOrTakeOffAPointWithTheirSound()
    {
        Start("Level_01");
        Assert.InRange(Get("GoodIdea1").transform.position.y, -5f, 5f);
        Assert.NotEqual(Get("GoodFace").active, Get("BadFace").active);
        Printed();
        Do("touch GoodIdea1");
        Assert.Equal(1f, GameManager.Instance.Points);
        Assert.False(Get("GoodIdea1").active);
        Assert.Contains("SfxSource plays once good", Printed());
        Do("touch BadIdea1");
        Assert.Equal(0f, GameManager.Instance.Points);
        Assert.Contains("SfxSource plays once bad", Printed());
    }

    [Fact]
    public void PostersLeaveTheirDamagedPosterScoreAndMoveTheBoss()
    {
        Start("Level_01");
        Assert.NotEqual(Get("LanternGood").active, Get("LanternBad").active);
        Printed();
        Do("touch GoodPoster1");
        Assert.Equal(1f, GameManager.Instance.Points);
        Assert.True(Get("GoodPoster1Damaged").active);
        Assert.Equal(Get("GoodPoster1").transform.position.y, Get("GoodPoster1Damaged").transform.position.y);
        Assert.Contains("SfxSource plays once paper", Printed());
        Do("touch BadPoster1");
        Assert.Equal(2f, Get("Boss").transform.position.x);
        Assert.Contains("SfxSource plays once gasp", Printed());
    }

    [Fact]
    public void TimerShowsAfterItsDelayCountsDownAndKillsThePlayer()
    {
        Start("Level_01");
        Do("wait 1.9");
        Assert.False(Get("TimerText").active);
        Do("wait 0.2");
        Assert.True(Get("TimerText").active);
        Assert.True(Get("TimerLabel").active);
        Assert.Equal("30", Get("TimerText").GetComponent<Text>().text);
        Do("wait 10");
        Assert.Equal("20", Get("TimerText").GetComponent<Text>().text);
        Do("wait 21");
        Assert.False(Get("Player").active);
        Assert.Equal("0", Get("TimerText").GetComponent<Text>().text);
        Assert.Contains("Player was killed.", Printed());
    }

    [Fact]
    public void TutorialBubbleShowsAfterItsDelayForFiveSeconds()
    {
        Start("Level_01");
        Do("wait 0.9");
        Assert.False(Get("Bubble").active);
        Do("wait 0.2");
        Assert.True(Get("Bubble").active);
        Do("wait 5");
        Assert.False(Get("Bubble").active);
    }

    [Fact]
    public void LoadingTipShowsOneOfTheFirstTwoTips()
    {
        Start("Level_01_Intro");
        Assert.Contains(Get("Tip").GetComponent<Text>().text, new[] { "Tipp 1", "Tipp 2" });
    }
}
