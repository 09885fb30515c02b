/*
 * xUnit tests for the level scene, which Scenes builds identically at every index from 1 to 25.
 * Each test sets static game state or PlayerPrefs, loads a level, then drives it through
 * Engine.Frame, Click and Wait. A click runs its handler and then one frame, and scene loads take
 * effect at the end of a frame. Outcomes are read from panels' activeSelf, component fields,
 * statics and PlayerPrefs, and ad calls are counted from the AdManager lines printed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests : SceneTest
{
    [Fact]
    public void Job14_StartLevelHidesPanelsAndClearsTheCounters()
    {
        // Every static is set away from its default before the load, so each assertion below shows
        // that the load resets it rather than finding it already reset; the sound volumes take
        // slidervalue 0.4.
        Time.timeScale = 0;
        LevelManager.lCoins = 5;
        LevelManager.enemyCount = 2;
        LevelLoadFade.failedBool = true;
        MenuManager.slidervalue = 0.4f;
        LevelManager level = Load<LevelManager>(1);
        Assert.Equal(new[] { "complete", "failed", "paused", "playScreen", "menuCam" }, new[] { level.complete.name, level.failed.name, level.paused.name, level.playScreen.name, level.menuCam.name });
        Assert.All(new[] { level.complete, level.failed, level.paused, level.menuCam }, o => Assert.False(o.activeSelf));
        Assert.True(level.playScreen.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, LevelManager.lCoins);
        Assert.Equal(0, LevelManager.enemyCount);
        Assert.False(LevelLoadFade.failedBool);
        Assert.Equal(2.2f, level.cTime);
        Assert.All(new[] { level.failedSound, level.completeSound, level.buttonClickSound, level.backgroundSound }, s => Assert.Equal(0.4f, s.volume));
    }

    [Fact]
    public void Job16_HudShowsHealthAndCounters()
    {
        LevelManager level = Load<LevelManager>(1);
        FPSPlayer.playerHealth = 0.25f;
        PlayerPrefs.SetInt("coins", 70);
        LevelManager.lCoins = 4;
        LevelManager.enemyCount = 2;
        // The HUD values are set after the load, so only this frame can copy them into the bar and
        // texts.
        Engine.Frame();
        Assert.Equal(0.25f, level.healthBar.fillAmount);
        Assert.Equal("70", level.coinText.text);
        Assert.Equal("4", level.levelCoins.text);
        Assert.Equal("2", level.enemyText.text);
    }

    [Fact]
    public void Job17_CompleteComesAfterTheLastEnemyAndSavesTheLevel()
    {
        LevelManager level = Load<LevelManager>(4);
        LevelManager.enemyCount = 3;
        // Wait(2.1) runs 126 frames, 2.1 s of scaled time, still short of cTime 2.2; the next 12
        // frames bring it to 2.3 s, past it. Level 4 saves the key L4.
        Engine.Wait(2.1f);
        Assert.False(level.complete.activeSelf);
        Engine.Wait(0.2f);
        Assert.True(level.complete.activeSelf);
        Assert.False(level.playScreen.activeSelf);
        Assert.False(level.player.activeSelf);
        Assert.True(level.menuCam.activeSelf);
        Assert.True(level.completeSound.isPlaying);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("L4"));
        // Once the sound ends, nothing starts it again.
        level.completeSound.isPlaying = false;
        Engine.Frame();
        Assert.False(level.completeSound.isPlaying);
    }

    [Fact]
    public void Job18_FailShowsTheFailedPanel()
    {
        LevelManager level = Load<LevelManager>(1);
        LevelLoadFade.failedBool = true;
        // Wait(0.5) runs 30 frames; the fail must print exactly one interstitial line across them,
        // not one per frame.
        Assert.Equal(1, Printed("AdManager.ShowUnityAd_InterstitialAd:", () => Engine.Wait(0.5f)));
        Assert.True(level.failed.activeSelf);
        Assert.True(level.failedSound.isPlaying);
        Assert.Equal(0, Time.timeScale);
        level.failedSound.isPlaying = false;
        Engine.Frame();
        Assert.False(level.failedSound.isPlaying);
    }

    [Fact]
    public void Job19_PauseFreezesAndResumeUndoes()
    {
        LevelManager level = Load<LevelManager>(1);
        Assert.Equal(1, Printed("AdManager.ShowInterstitialAd:", () => Engine.Click(level.Paused)));
        Assert.True(level.paused.activeSelf);
        Assert.False(level.player.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Engine.Click(level.Resume);
        Assert.False(level.paused.activeSelf);
        Assert.True(level.playScreen.activeSelf);
        Assert.True(level.player.activeSelf);
        Assert.False(level.menuCam.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Job20_RestartNextAndMenuLoadTheirScenes()
    {
        LevelManager level = Load<LevelManager>(5);
        // Restart asks for index 5 again. The load happens at the end of the click's frame and
        // builds a new LevelManager, so later clicks look it up with Find instead of reusing
        // level.
        Engine.Click(level.Restart);
        Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
        Assert.NotSame(level, Engine.Find<LevelManager>());
        Assert.Equal(1, Printed("AdManager.ShowInterstitialAd_UnityAd:", () => Engine.Click(Engine.Find<LevelManager>().Next)));
        Assert.Equal(6, SceneManager.GetActiveScene().buildIndex);
        Engine.Click(Engine.Find<LevelManager>().Menu);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.NotNull(Engine.Find<MenuManager>());
    }

    [Fact]
    public void Job21_RewardedVideoAtMostOncePerLevelLoad()
    {
        LevelManager level = Load<LevelManager>(1);
        Assert.Equal(1, Printed("AdManager.ShowRewardedAd_Admob_Unity:", () =>
        {
            level.WatchVideo();
            level.WatchVideo();
        }));
    }

    [Fact]
    public void PausedFailedAndNextShareOneInterstitialPerLevelLoad()
    {
        LevelManager level = Load<LevelManager>(1);
        // Paused, the fail and Next together must print a single ad line. Next's load of scene 2
        // resets that allowance, so Paused prints again.
        Assert.Equal(1, Printed("AdManager.", () =>
        {
            Engine.Click(level.Paused);
            Engine.Click(level.Resume);
            LevelLoadFade.failedBool = true;
            Engine.Frame();
            Engine.Click(level.Next);
        }));
        Assert.Equal(1, Printed("AdManager.", () => Engine.Click(Engine.Find<LevelManager>().Paused)));
    }

    [Fact]
    public void CompletionCountdownStopsWhilePaused()
    {
        LevelManager level = Load<LevelManager>(1);
        LevelManager.enemyCount = 3;
        // Pausing sets timeScale 0, and deltaTime is 1/60 times timeScale, so the 180 frames of
        // Wait(3) add no scaled time. About 1.02 s has passed at resume, and 1.3 s more passes
        // cTime 2.2.
        Engine.Wait(1);
        Engine.Click(level.Paused);
        Engine.Wait(3);
        Engine.Click(level.Resume);
        Assert.False(level.complete.activeSelf);
        Engine.Wait(1.3f);
        Assert.True(level.complete.activeSelf);
    }

    [Fact]
    public void CompletedLevelUnlocksAtTheNextMenuLoad()
    {
        LevelManager level = Load<LevelManager>(9);
        level.Complete();
        Assert.Equal(1, PlayerPrefs.GetInt("L9"));
        Engine.Click(level.Menu);
        // Menu's click loads scene 0 at the end of its frame; this further frame is the new
        // MenuManager's first, in which Engine calls its Start. L9 unlocks lockedLevels[8], while
        // level 8's entry stays locked.
        Engine.Frame();
        MenuManager menu = Engine.Find<MenuManager>();
        Assert.False(menu.lockedLevels[8].activeSelf);
        Assert.True(menu.lockedLevels[7].activeSelf);
    }
}
