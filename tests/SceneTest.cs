using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps its state in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from a clean state, with the start's scenes registered.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        MenuManager.weaponCounter = 1;
        MenuManager.slidervalue = 0;
        LevelManager.coins = LevelManager.enemyCount = LevelManager.lCoins = 0;
        LevelLoadFade.failedBool = false;
        FPSPlayer.playerHealth = 1;
        WeaponBehavior.UGRange = WeaponBehavior.UGDamage = WeaponBehavior.UGFireRate = WeaponBehavior.UGAccuracy = 0;
        WeaponBehavior.UGMagazine = WeaponBehavior.UGReloadBullets = 0;
        Scenes.Register();
    }

    /// <summary>
    /// Loads the scene and runs its first frame.
    /// </summary>
    protected static T Load<T>(int index) where T : MonoBehaviour
    {
        Engine.Load(index);
        Engine.Frame();
        return Engine.Find<T>();
    }

    /// <summary>
    /// How many times the action prints the text.
    /// </summary>
    protected static int Printed(string text, Action action)
    {
        return Output(action).Split(text).Length - 1;
    }

    /// <summary>
    /// What the action prints.
    /// </summary>
    protected static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}
