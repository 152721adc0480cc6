using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the game as the example does: its scene builders, its typed commands.</summary>
public static class Game
{
    /// <summary>
    /// A fresh player at that scene: the game's statics as at launch, and PlayerPrefs in a new empty
    /// file that holds only the given integers.
    /// </summary>
    public static void Start(int scene, params (string key, int value)[] prefs)
    {
        foreach (Type t in typeof(Puntos).Assembly.GetTypes())
        {
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
            }
        }
        Vidas.vidas = 5;
        PlayerPrefs.Open(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs"));
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        Engine.log = TextWriter.Null;
        Scenes.Register();
        Engine.Start(scene);
    }

    /// <summary>Typed commands; returns what they printed.</summary>
    public static string Do(params string[] commands)
    {
        var output = new StringWriter();
        foreach (string c in commands) Host.Do(c, output);
        return output.ToString();
    }

    public static GameObject Obj(string name) => Engine.Objects.First(o => o.name == name);

    public static bool Active(string name) => Engine.Objects.Any(o => o.name == name && o.activeInHierarchy);

    public static string Text(string name) => Obj(name).GetComponent<Text>().text;

    public static int Loaded => UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex;

    /// <summary>The ball breaks every creature: ten with one hit, two with two.</summary>
    public static void ClearLevel() =>
        Do(Enumerable.Range(1, 12).Concat(new[] { 11, 12 }).Select(i => "hit Pelota Bicho" + i).ToArray());
}
