using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts' statics are shared, as in one app: one test at a time, each on a new scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads a scene of the example with its own PlayerPrefs file and plays input lines into it.</summary>
public abstract class Play : IDisposable
{
    /// <summary>The 3D play button, on the menu and on the retry screen.</summary>
    protected const string PlayButton = "tap 423 546";
    protected const string HelpPanel = "tap 400 700";
    protected const string HoldToScroll = "hold 400 1000";

    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();
    protected readonly string prefs = Path.GetTempFileName();

    protected void Load(string scene, bool android = false, int width = 800, int height = 1280)
    {
        Console.SetOut(output);
        Host.Load(scene, android, prefs, width, height);
    }

    /// <summary>Plays the lines and returns what the game printed meanwhile.</summary>
    protected string Input(params string[] lines)
    {
        int from = output.GetStringBuilder().Length;
        foreach (string line in lines) Host.Run(line);
        return output.ToString().Substring(from);
    }

    protected static GameObject Named(string name) { return Engine.Objects.FirstOrDefault(g => g.name == name); }
    protected static GUITexture Texture(string name) { return Named(name).GetComponent<GUITexture>(); }
    protected static Rect RectOf(string name) { return Texture(name).GetScreenRect(); }
    protected static bool Playing(string sound) { return Named(sound).GetComponent<AudioSource>().isPlaying; }

    protected static bool Shown(string name) { return Host.Shown(Texture(name)); }

    protected static string Tap(string name)
    {
        Rect r = RectOf(name);
        return string.Format("tap {0} {1}", r.x + r.width / 2, r.y + r.height / 2);
    }

    protected static int Count(string text, string line) { return text.Split('\n').Count(l => l.Contains(line)); }

    /// <summary>Menu to a game ready for its first tap: play, help dismissed, game started.</summary>
    protected string Started() { return Input(PlayButton, "wait 60", HelpPanel, "wait 30"); }

    /// <summary>From a started game: hold until the dot hits the middle obstacle, then let the fail panels land.</summary>
    protected string Crash() { return Input(HoldToScroll + " 300", "wait 100"); }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefs);
    }
}
