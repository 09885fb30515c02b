using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part: loads scene 0, then reads clicks, settings, waits and shows from standard
/// input until they end or the game quits.
/// </summary>
public static class Program
{
    static bool quit;

    public static void Main()
    {
        Application.quitting += () => quit = true;
        Scenes.Register();
        Engine.Load(0);
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.StartsWith("wait ") && float.TryParse(line.Substring(5), CultureInfo.InvariantCulture, out float seconds))
            {
                Engine.Wait(seconds);
            }
            else if (line == "show")
            {
                Show();
            }
            else if (!(line.Contains('=') ? Set(line) : Click(line)))
            {
                Console.WriteLine("not understood: " + line);
            }
        }
    }

    /// <summary>
    /// Clicks the public method of the scene's behaviour that has one.
    /// </summary>
    static bool Click(string name)
    {
        MonoBehaviour behaviour = Engine.Find<MonoBehaviour>(b => b.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes) != null);
        if (behaviour == null)
        {
            return false;
        }
        Engine.Click(() => behaviour.GetType().GetMethod(name).Invoke(behaviour, null));
        return true;
    }

    /// <summary>
    /// Type.field=value: a static field, or a field of the loaded scene's component of that type.
    /// </summary>
    static bool Set(string line)
    {
        string[] parts = line.Split('=', 2);
        string[] names = parts[0].Split('.');
        Type type = names.Length == 2 ? Types().FirstOrDefault(t => t.Name == names[0]) : null;
        MemberInfo member = type?.GetMember(names[1], BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).FirstOrDefault();
        if (member == null)
        {
            return false;
        }
        object target = Engine.Find<Component>(type.IsInstanceOfType);
        try
        {
            if (member is FieldInfo field && (field.IsStatic || target != null))
            {
                field.SetValue(target, Convert.ChangeType(parts[1], field.FieldType, CultureInfo.InvariantCulture));
                return true;
            }
            if (member is PropertyInfo property && target != null)
            {
                property.SetValue(target, Convert.ChangeType(parts[1], property.PropertyType, CultureInfo.InvariantCulture));
                return true;
            }
        }
        catch (Exception e) when (e is FormatException || e is InvalidCastException)
        {
        }
        return false;
    }

    /// <summary>
    /// The loaded scene, its objects, the PlayerPrefs, and the static fields of the game's classes.
    /// </summary>
    static void Show()
    {
        Console.WriteLine(Engine.Show());
        foreach (Type type in typeof(MenuManager).Assembly.GetTypes())
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                Console.WriteLine(type.Name + "." + field.Name + "=" + field.GetValue(null));
            }
        }
    }

    static Type[] Types()
    {
        return typeof(MenuManager).Assembly.GetTypes().Concat(typeof(GameObject).Assembly.GetTypes()).ToArray();
    }
}
