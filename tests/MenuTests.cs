/*
 * xUnit tests for the menu scene, scene 0, driven through Engine's frames and clicks. They cover
 * the balance texts, the restore of unlocked levels and upgrades from PlayerPrefs and its wipe,
 * level page turning and picking, and the delayed load of the picked level. They also cover the
 * gun carousel, buying and upgrading against the coin balance, sound volume, exit and links. Ad
 * and quit calls are counted from the lines AdManager and Application print, and prices come from
 * the CoinsFor and coinsFor fields that Scenes.Menu fills.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void Job01_OpenMenuShowsTheMenuAndTheBalance()
    {
        // The balance shown on load comes from LevelManager.coins. After the PlayerPrefs coins key
        // changes, one frame must bring both texts to the new value.
        LevelManager.coins = 700;
        MenuManager menu = Load<MenuManager>(0);
        Assert.True(menu.menu.activeSelf);
        Assert.All(new[] { menu.levelSelection, menu.weaponSelection, menu.loading, menu.soundBox, menu.exitBox }, o => Assert.False(o.activeSelf));
        Assert.Equal("700", menu.coinMenu.text);
        PlayerPrefs.SetInt("coins", 50);
        Engine.Frame();
        Assert.Equal("50", menu.coinMenu.text);
        Assert.Equal("50", menu.coinWeapon.text);
    }

    [Fact]
    public void Job02_MenuLoadRestoresLevelsAndUpgrades()
    {
        // L5 unlocks lockedLevels[4] only. M5up3 hides the second M5 button, sets the M5 animator
        // integer to 3, and applies range 80 and magazine 30.
        PlayerPrefs.SetInt("L5", 1);
        PlayerPrefs.SetInt("M5up3", 1);
        MenuManager menu = Load<MenuManager>(0);
        Assert.False(menu.lockedLevels[4].activeSelf);
        Assert.True(menu.lockedLevels[3].activeSelf);
        Assert.False(menu.m5UG[1].activeSelf);
        Assert.Equal(3, menu.m5Animator.GetInteger("M5"));
        Assert.Equal(80, WeaponBehavior.UGRange);
        Assert.Equal(30, WeaponBehavior.UGMagazine);
    }

    [Fact]
    public void Job03_WipeDeletesEveryKeyAfterTheRestore()
    {
        PlayerPrefs.SetInt("coins", 500);
        PlayerPrefs.SetInt("L2", 1);
        // Engine.Load runs only Awake. The wipe flag is set before the first frame, so the restore
        // seen in lockedLevels[1] must come ahead of the wipe, which then leaves every key at 0.
        Engine.Load(0);
        MenuManager menu = Engine.Find<MenuManager>();
        menu.playerprefsDelete = true;
        Engine.Frame();
        Assert.False(menu.lockedLevels[1].activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("L2"));
        Assert.Equal(0, PlayerPrefs.GetInt("coins"));
    }

    [Fact]
    public void Job04_LevelPagesTurnAndHideTheirEndButtons()
    {
        MenuManager menu = Load<MenuManager>(0);
        Engine.Click(menu.Play);
        Assert.True(menu.levelSelection.activeSelf);
        Assert.False(menu.menu.activeSelf);
        Assert.False(menu.Go.activeSelf);
        Assert.True(menu.levelPannel[0].activeSelf);
        Assert.False(menu.backwrdBtn.activeSelf);
        // There are five pages: four forward clicks move from page 0 to page 4, where the forward
        // button hides, just as the backward one does on page 0.
        for (int i = 0; i < 4; i++)
        {
            Engine.Click(menu.frwrd);
        }
        Assert.True(menu.levelPannel[4].activeSelf);
        Assert.False(menu.levelPannel[3].activeSelf);
        Assert.False(menu.frwrdBtn.activeSelf);
        Assert.True(menu.backwrdBtn.activeSelf);
        Engine.Click(menu.Backwrd);
        Assert.True(menu.levelPannel[3].activeSelf);
        Assert.True(menu.frwrdBtn.activeSelf);
        Engine.Click(menu.BackLevel);
        Assert.True(menu.menu.activeSelf);
        Assert.False(menu.levelSelection.activeSelf);
    }

    [Fact]
    public void Job05_PickALevelAndALockedOneKeepsThePick()
    {
        MenuManager menu = Load<MenuManager>(0);
        Engine.Click(menu.Play);
        Engine.Click(menu.L7);
        Assert.True(menu.levelPic[6].activeSelf);
        Assert.True(menu.Go.activeSelf);
        // Locked9 shows level 9's locked picture but leaves the pick at 7, so GO loads scene 7. GO
        // is called outside a click, and Wait(2.1) runs 126 frames, past two seconds.
        Engine.Click(menu.Locked9);
        Assert.True(menu.lockedLevelPics[8].activeSelf);
        Assert.False(menu.levelPic[6].activeSelf);
        Assert.True(menu.Go.activeSelf);
        menu.GO();
        Engine.Wait(2.1f);
        Assert.Equal(7, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void Job06_GoLoadsThePickedLevelAfterTwoSecondsOfGameTime()
    {
        MenuManager menu = Load<MenuManager>(0);
        Engine.Click(menu.Loading);
        Assert.True(menu.loading.activeSelf);
        // The loading panel is hidden again so that the assertion after GO shows GO itself
        // displays it.
        menu.loading.SetActive(false);
        Engine.Click(menu.L3);
        Assert.Equal(1, Printed("AdManager.ShowInterstitialAd:", menu.GO));
        Assert.True(menu.loading.activeSelf);
        // 1.9 s is 114 frames, short of two seconds, so scene 0 stays loaded; 0.2 s more makes 126
        // frames, and scene 3 is loaded by then.
        Engine.Wait(1.9f);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Engine.Wait(0.2f);
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void Job07_BrowseGunsShowsEachGunAndSelectsOwnedOnes()
    {
        MenuManager menu = Load<MenuManager>(0);
        Engine.Click(menu.WeaponBtn);
        Assert.True(menu.weaponSelection.activeSelf);
        Assert.False(menu.menu.activeSelf);
        Assert.True(menu.weapons[0].activeSelf);
        Assert.True(menu.weapons3d[0].activeSelf);
        Assert.True(menu.gunSpecs[0].activeSelf);
        // weaponCounter is one-based: weapons[3] goes with counter 4. This key marks that gun as
        // owned, so the counter follows it, and BackWeapon later sets the counter back to 1.
        PlayerPrefs.SetInt("buyFalseMp4", 1);
        for (int i = 0; i < 3; i++)
        {
            Engine.Click(menu.frwrdWeapon);
        }
        Assert.True(menu.weapons[3].activeSelf);
        Assert.True(menu.weapons3d[3].activeSelf);
        Assert.True(menu.gunSpecs[3].activeSelf);
        Assert.False(menu.weapons[0].activeSelf);
        Assert.Equal(4, MenuManager.weaponCounter);
        Engine.Click(menu.SelectWeapon);
        Assert.True(menu.levelSelection.activeSelf);
        Assert.False(menu.weaponSelection.activeSelf);
        Assert.False(menu.Go.activeSelf);
        Engine.Click(menu.WeaponBtn);
        Engine.Click(menu.BackWeapon);
        Assert.True(menu.menu.activeSelf);
        Assert.False(menu.weaponSelection.activeSelf);
        Assert.Equal(1, MenuManager.weaponCounter);
    }

    [Fact]
    public void Job08_BuyAGunTakesItsPriceAndSelectsIt()
    {
        LevelManager.coins = 5000;
        MenuManager menu = Load<MenuManager>(0);
        Engine.Click(menu.WeaponBtn);
        // Two forward clicks reach the M5, counter 3. Its upgrade buttons stay non-interactable
        // until the gun is bought, and buying charges CoinsForM5 and selects it.
        Engine.Click(menu.frwrdWeapon);
        Engine.Click(menu.frwrdWeapon);
        Assert.False(menu.m5UG[0].GetComponent<Button>().interactable);
        Engine.Click(menu.M5Buy);
        Assert.Equal(5000 - menu.CoinsForM5, PlayerPrefs.GetInt("coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("buyFalseM5"));
        Assert.False(menu.buyBtnM5.activeSelf);
        Assert.Equal(3, MenuManager.weaponCounter);
        Assert.All(menu.m5UG, o => Assert.True(o.GetComponent<Button>().interactable));
    }

    [Fact]
    public void Job09_UpgradeTakesItsPriceAndSetsTheStats()
    {
        LevelManager.coins = 5000;
        MenuManager menu = Load<MenuManager>(0);
        // An upgrade can be bought without browsing to its gun. Up2 charges coinsForAk47UG2, saves
        // Ak47up2, sets range 80 and reload 35, and moves the shown button from the first to the
        // second.
        Engine.Click(menu.Ak47UG2);
        Assert.Equal(5000 - menu.coinsForAk47UG2, PlayerPrefs.GetInt("coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("Ak47up2"));
        Assert.Equal(80, WeaponBehavior.UGRange);
        Assert.Equal(35, WeaponBehavior.UGReloadBullets);
        Assert.Equal(2, menu.ak47Animator.GetInteger("Ak47"));
        Assert.False(menu.ak47UG[0].activeSelf);
        Assert.True(menu.ak47UG[1].activeSelf);
        // The top M1911 upgrade fires faster than the third, whose interval is 0.010 s.
        Engine.Click(menu.M1911UG2);
        Engine.Click(menu.M1911UG3);
        Engine.Click(menu.M1911UG4);
        Assert.True(WeaponBehavior.UGFireRate < 0.010f);
    }

    [Fact]
    public void Job10_SoundBoxAndSliderSetTheVolume()
    {
        MenuManager menu = Load<MenuManager>(0);
        Engine.Click(menu.Sound);
        Assert.True(menu.soundBox.activeSelf);
        // The slider is moved while the box is open. SoundExit copies 0.3 into all six sources,
        // while slidervalue is expected to stay 1.
        menu.soundSlider.value = 0.3f;
        Engine.Click(menu.SoundExit);
        Assert.False(menu.soundBox.activeSelf);
        Assert.All(new[] { menu.buttonClickSound, menu.backgroundSound, menu.buySound, menu.watchVideoRewardSound, menu.inappSound, menu.upGradeSound }, s => Assert.Equal(0.3f, s.volume));
        Assert.Equal(1, MenuManager.slidervalue);
    }

    [Fact]
    public void Job11_ExitAsksAndQuits()
    {
        MenuManager menu = Load<MenuManager>(0);
        Assert.Equal(1, Printed("AdManager.ShowInterstitialAd:", () => Engine.Click(menu.Exit)));
        Assert.True(menu.exitBox.activeSelf);
        Engine.Click(menu.ExitNo);
        Assert.False(menu.exitBox.activeSelf);
        // ExitYes runs outside a click and prints the quit line; Application.Quit also raises the
        // quitting event.
        Assert.Equal(1, Printed("Application.Quit", menu.ExitYes));
    }

    [Fact]
    public void Job12_LinksOpenTheirAddresses()
    {
        MenuManager menu = Load<MenuManager>(0);
        // Each of the three links prints one OpenURL line.
        Assert.Equal(3, Printed("Application.OpenURL: https://", () =>
        {
            menu.PrivacyPolicy();
            menu.MoreGame();
            menu.RateUs();
        }));
    }

    [Fact]
    public void Job13_RewardedVideoAtMostOncePerMenuLoad()
    {
        MenuManager menu = Load<MenuManager>(0);
        Assert.Equal(1, Printed("AdManager.ShowRewardedAd_Unity_Admob:", () =>
        {
            menu.WatchVideo();
            menu.WatchVideo();
        }));
    }

    [Fact]
    public void TooFewCoinsBuyAndUpgradeNothing()
    {
        MenuManager menu = Load<MenuManager>(0);
        // No coins are set here and the balance shows 0, below the cheapest gun (1100) and upgrade
        // (110) that Scenes.Menu prices, so neither purchase changes anything.
        Engine.Click(menu.M5Buy);
        // The top M1911 upgrade fires faster than the third, whose interval is 0.010 s.
        Engine.Click(menu.M1911UG2);
        Assert.Equal(0, PlayerPrefs.GetInt("buyFalseM5"));
        Assert.True(menu.buyBtnM5.activeSelf);
        Assert.Equal(1, MenuManager.weaponCounter);
        Assert.Equal(0, PlayerPrefs.GetInt("m1911up2"));
        Assert.Equal(0, WeaponBehavior.UGRange);
        Assert.True(menu.m1911UG[0].activeSelf);
        Assert.Equal("0", menu.coinMenu.text);
    }

    [Fact]
    public void GoWithNoLevelPickedLoadsNothing()
    {
        MenuManager menu = Load<MenuManager>(0);
        Engine.Click(menu.L4);
        // Play after picking L4 clears the pick, so GO finds no level, and 180 frames later scene
        // 0 is still loaded.
        Engine.Click(menu.Play);
        menu.GO();
        Engine.Wait(3);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void ExitAndGoShareOneInterstitialPerMenuLoad()
    {
        MenuManager menu = Load<MenuManager>(0);
        Assert.Equal(1, Printed("AdManager.", () =>
        {
            menu.Exit();
            menu.GO();
            menu.Exit();
        }));
        // Reloading the menu clears Engine.invokes, so any invoke GO left pending never runs. The
        // reload also resets the one-interstitial allowance, so GO prints again.
        Load<MenuManager>(0);
        Assert.Equal(1, Printed("AdManager.", Engine.Find<MenuManager>().GO));
    }

    [Fact]
    public void WeaponCycleWrapsAndSelectsOnlyOwnedGuns()
    {
        PlayerPrefs.SetInt("buyFalseAk47", 1);
        MenuManager menu = Load<MenuManager>(0);
        Engine.Click(menu.WeaponBtn);
        // Backward from gun 1 wraps to gun 5, the owned AK-47, so the counter follows it. Forward
        // wraps to gun 1; going on to gun 2, the unowned shotgun, leaves the counter at 1 and
        // shows that gun's buy button.
        Engine.Click(menu.BackwrdWeapon);
        Assert.True(menu.weapons[4].activeSelf);
        Assert.Equal(5, MenuManager.weaponCounter);
        Engine.Click(menu.frwrdWeapon);
        Assert.True(menu.weapons[0].activeSelf);
        Engine.Click(menu.frwrdWeapon);
        Assert.True(menu.weapons[1].activeSelf);
        Assert.Equal(1, MenuManager.weaponCounter);
        Assert.True(menu.buyBtnShootgun.activeSelf);
    }
}
