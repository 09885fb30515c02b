/*
 * Builds the game's scenes in code and registers them with Engine by build index: index 0 gets
 * Menu, and 1 to 25 all get the same Level builder, so every level scene is identical and only
 * Engine.buildIndex tells them apart. Each builder runs inside Engine.Load after the old objects
 * are cleared, so every GameObject it creates joins the new scene. Awake runs only after the
 * builder returns, so it sees fully filled components. Fill gives a behaviour's object, array and
 * component fields fresh objects named after the fields.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, built in code: scene 0 the menu, scenes 1 to 25 the levels. Each object is
/// named after the field it fills.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Lengths of the GameObject[] fields that Fill meets, keyed by field name; an array field
    /// missing from this table makes Fill throw KeyNotFoundException. Names ending in UG mark rows
    /// of upgrade buttons.
    /// </summary>
    static readonly Dictionary<string, int> counts = new Dictionary<string, int>
    {
        ["levelPannel"] = 5, ["levelPic"] = 25, ["lockedLevelPics"] = 25, ["lockedLevels"] = 24,
        ["weapons"] = 5, ["weapons3d"] = 5, ["gunSpecs"] = 5,
        ["m1911UG"] = 3, ["shootgunUG"] = 3, ["m5UG"] = 3, ["mp4UG"] = 3, ["ak47UG"] = 3,
    };

    public static void Register()
    {
        Engine.scenes[0] = Menu;
        // Indexes outside 0 to 25 stay unregistered, so SceneManager.LoadScene logs an error for
        // them instead of loading anything.
        for (int i = 1; i <= 25; i++)
        {
            Engine.scenes[i] = Level;
        }
    }

    static void Menu()
    {
        MenuManager menu = Fill(new GameObject("MenuManager").AddComponent<MenuManager>());
        menu.soundSlider.value = 1;
        // Guns cost from 1000 and upgrades from 100, each price its own.
        int gun = 1000, upgrade = 100;
        // Fields are priced in the order GetFields returns them, so with two gun fields the first
        // costs 1100 and the second 1200, and upgrades start at 110. The case of the C in the
        // prefix tells guns from upgrades.
        foreach (FieldInfo field in typeof(MenuManager).GetFields())
        {
            if (field.Name.StartsWith("CoinsFor"))
            {
                field.SetValue(menu, gun += 100);
            }
            else if (field.Name.StartsWith("coinsFor"))
            {
                field.SetValue(menu, upgrade += 10);
            }
        }
    }

    static void Level()
    {
        foreach (string tag in new[] { "complete", "failed", "paused", "playScreen", "menuCam" })
        {
            // Each panel object is tagged with its own name and created active, since
            // FindGameObjectWithTag only matches active objects.
            new GameObject(tag).tag = tag;
        }
        LevelManager level = new GameObject("LevelManager").AddComponent<LevelManager>();
        level.totalEnemies = 3;
        level.healthBar = new GameObject("healthBar").AddComponent<Image>();
        level.player = new GameObject("player");
        level.coinText = new GameObject("coinText").AddComponent<Text>();
        level.levelCoins = new GameObject("levelCoins").AddComponent<Text>();
        level.enemyText = new GameObject("enemyText").AddComponent<Text>();
        level.failedSound = new GameObject("failedSound").AddComponent<AudioSource>();
        level.completeSound = new GameObject("completeSound").AddComponent<AudioSource>();
        level.buttonClickSound = new GameObject("buttonClickSound").AddComponent<AudioSource>();
        level.backgroundSound = new GameObject("backgroundSound").AddComponent<AudioSource>();
        Fill(new GameObject("Guns").AddComponent<Guns>());
    }

    /// <summary>
    /// Fills each object field of the behaviour with a new object named after it; array fields
    /// get their count of objects, and each upgrade button a Button.
    /// </summary>
    static T Fill<T>(T behaviour) where T : MonoBehaviour
    {
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(behaviour, new GameObject(field.Name));
            }
            else if (field.FieldType == typeof(GameObject[]))
            {
                GameObject[] objects = new GameObject[counts[field.Name]];
                for (int i = 0; i < objects.Length; i++)
                {
                    objects[i] = new GameObject(field.Name + "[" + i + "]");
                    if (field.Name.EndsWith("UG"))
                    {
                        objects[i].AddComponent<Button>();
                    }
                }
                field.SetValue(behaviour, objects);
            }
            else if (typeof(Component).IsAssignableFrom(field.FieldType))
            {
                field.SetValue(behaviour, new GameObject(field.Name).AddComponent(field.FieldType));
            }
        }
        return behaviour;
    }
}
