using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the host does, from a clean state: the game's statics cleared, a
/// PlayerPrefs file of its own, and the engine reset. What the game prints is kept, and a test
/// fails if the game's code threw.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly string prefs = Path.GetTempFileName();
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", prefs);
        Assembly game = typeof(GM).Assembly;
        foreach (Type type in game.GetTypes().Concat(game.GetTypes().Select(t => t.BaseType)).Where(t => t != null && t.Assembly == game && !t.ContainsGenericParameters))
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(f => !f.IsLiteral && !f.IsInitOnly))
            {
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            }
        }
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefs);
        Assert.DoesNotContain("error:", output.ToString());
    }

    /// <summary>
    /// Saves what a player's earlier sessions left, then starts in the sign-in scene.
    /// </summary>
    protected void Start(params (string key, object value)[] saved)
    {
        File.WriteAllLines(prefs, saved.Select(s => s.key + "\t" + (s.value is int ? "int" : "string") + "\t" + s.value));
        Host.Start();
    }

    /// <summary>
    /// Signs in and waits on the title screen until its buttons show.
    /// </summary>
    protected void StartOnTitle(params (string key, object value)[] saved)
    {
        Start(saved);
        Host.Wait(4.5);
    }

    /// <summary>
    /// From the title screen: spends a key, then starts the run from the equipment screen.
    /// </summary>
    protected void StartRun(params (string key, object value)[] saved)
    {
        StartOnTitle(saved);
        Host.Click("Intro", "fadeout");
        Host.Wait(1.1);
        Host.Click("EquipSC", "startGame");
        Host.Wait(0.1);
    }

    /// <summary>
    /// From the title screen through the shop, whose back button opens the lobby.
    /// </summary>
    protected void StartInLobby(params (string key, object value)[] saved)
    {
        StartOnTitle(saved);
        Host.Click("Intro", "goShop");
        Host.Click("ShopSC", "golobby");
        Host.Wait(0.1);
    }

    /// <summary>
    /// The time a quit saved, this many minutes ago, in the units KeyTime stores.
    /// </summary>
    protected static string QuitAgo(double minutes)
    {
        return DateTime.Now.AddMinutes(-minutes).ToFileTime().ToString();
    }

    protected static string Label(string name)
    {
        return GameObject.Find(name).GetComponent<UILabel>().text;
    }

    protected static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    protected string Saved(string key)
    {
        return File.ReadAllLines(prefs).Select(l => l.Split('\t')).Where(p => p[0] == key).Select(p => p[2]).SingleOrDefault();
    }
}
