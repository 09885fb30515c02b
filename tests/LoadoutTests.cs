/*
 * xUnit tests for Guns in a level scene. Guns shows only the gun that MenuManager.weaponCounter
 * picks, and writes that gun's stats, raised by the highest upgrade saved in PlayerPrefs, into
 * WeaponBehavior's statics.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class LoadoutTests : SceneTest
{
    [Fact]
    public void Job15_LoadoutShowsOnlyTheChosenGunWithItsStats()
    {
        // Counter 2 picks the shotgun, the second entry, so the other four guns are hidden.
        MenuManager.weaponCounter = 2;
        Guns guns = Load<Guns>(1);
        Assert.True(guns.shootgun.activeSelf);
        Assert.All(new[] { guns.m1911, guns.mp4, guns.mp5, guns.ak47 }, o => Assert.False(o.activeSelf));
        Assert.Equal(35, WeaponBehavior.UGRange);
        Assert.Equal(1.95f, WeaponBehavior.UGFireRate);
        Assert.Equal(5, WeaponBehavior.UGMagazine);
        // The top M1911 upgrade fires faster than the third, whose interval is 0.010 s.
        MenuManager.weaponCounter = 1;
        PlayerPrefs.SetInt("m1911up4", 1);
        Load<Guns>(1);
        Assert.True(WeaponBehavior.UGFireRate < 0.010f);
    }

    [Fact]
    public void HighestSavedUpgradeWinsAndUp4AppliesAlone()
    {
        MenuManager.weaponCounter = 3;
        // With both up2 and up3 saved, the up3 range of 80 applies. After DeleteAll clears them,
        // up4 alone gives a range of 100 and a 35-round magazine.
        PlayerPrefs.SetInt("M5up2", 1);
        PlayerPrefs.SetInt("M5up3", 1);
        Guns guns = Load<Guns>(1);
        Assert.True(guns.mp5.activeSelf);
        Assert.Equal(80, WeaponBehavior.UGRange);
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("M5up4", 1);
        Load<Guns>(1);
        Assert.Equal(100, WeaponBehavior.UGRange);
        Assert.Equal(35, WeaponBehavior.UGMagazine);
    }

    [Fact]
    public void WeaponCounterOutsideOneToFiveChangesNothing()
    {
        // Counter 6 matches no gun, so the stat set just before the load and every gun's active
        // flag survive.
        MenuManager.weaponCounter = 6;
        WeaponBehavior.UGRange = 12;
        Guns guns = Load<Guns>(1);
        Assert.Equal(12, WeaponBehavior.UGRange);
        Assert.All(new[] { guns.m1911, guns.mp4, guns.shootgun, guns.mp5, guns.ak47 }, o => Assert.True(o.activeSelf));
    }

    [MonoPInvokeCallback(typeof(Action))]
    static void Callback()
    {
    }

    [Fact]
    public void Job22_MonoPInvokeCallbackMarksAMethod()
    {
        Assert.NotNull(typeof(LoadoutTests).GetMethod(nameof(Callback), BindingFlags.NonPublic | BindingFlags.Static).GetCustomAttribute<MonoPInvokeCallbackAttribute>());
    }
}
