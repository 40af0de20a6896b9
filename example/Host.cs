// The host's part, which the Unity engine plays in the real game: it builds the named scene from the game's
// own classes (Scenes.cs), wires their public fields, wakes them, then plays frames from typed input lines.
// It drives the game only through the mouse and frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
    static Dictionary<FieldInfo, object> firstValues;
    static float x, y;

    /// <summary>Usage: [game|cubes|loading] [android], then input lines on standard input.</summary>
    public static void Main(string[] args)
    {
        Load(args.FirstOrDefault(a => a != "android") ?? "game", args.Contains("android"), "PlayerPrefs.txt");
        string line;
        while ((line = Console.ReadLine()) != null) Run(line);
    }

    /// <summary>
    /// Starts the game on the scene, as a new process would: the statics of the scripts and the stand-ins go
    /// back to their first values (tests load many scenes in one process). The best score is kept in prefsFile.
    /// </summary>
    public static void Load(string scene, bool android, string prefsFile, int width = 800, int height = 1280)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        FreshStatics();
        Engine.Load(width, height, android ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer, prefsFile);
        if (scene == "game") Scenes.Game();
        else if (scene == "cubes") Scenes.Cubes();
        else if (scene == "loading") Scenes.Loading();
        else throw new ArgumentException("no scene named " + scene + ": game, cubes or loading");
        Engine.Wake();
    }

    static void FreshStatics()
    {
        IEnumerable<FieldInfo> fields = new[] { typeof(GUI_Menu), typeof(GameObject) }
            .SelectMany(t => t.Assembly.GetTypes()).Where(t => !t.IsGenericTypeDefinition)
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral && !f.IsInitOnly);
        if (firstValues == null)
        {
            foreach (Type t in fields.Select(f => f.DeclaringType).Distinct()) System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
            firstValues = fields.ToDictionary(f => f, f => f.GetValue(null));
        }
        foreach (KeyValuePair<FieldInfo, object> first in firstValues)
        {
            object value = first.Value;
            // A collection or other object of the stand-ins' own starts anew, empty.
            if (value != null && !(value is string) && !value.GetType().IsValueType) value = Activator.CreateInstance(value.GetType());
            first.Key.SetValue(null, value);
        }
    }

    /// <summary>
    /// One input line: "tap X Y" (press, release next frame), "hold X Y N [RX RY]" (held N frames, then
    /// released, at RX RY if given), "wait N" (N frames), "screen" (what is on screen now). X and Y are
    /// pixels from the bottom left. Anything after # is a comment.
    /// </summary>
    public static void Run(string line)
    {
        string[] words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        if ((words[0] == "tap" && words.Length == 3) || (words[0] == "hold" && (words.Length == 4 || words.Length == 6)))
        {
            x = float.Parse(words[1]);
            y = float.Parse(words[2]);
            Frames(true, words[0] == "tap" ? 1 : int.Parse(words[3]));
            if (words.Length == 6)
            {
                x = float.Parse(words[4]);
                y = float.Parse(words[5]);
            }
            Frames(false, 1);
        }
        else if (words[0] == "wait" && words.Length == 2) Frames(false, int.Parse(words[1]));
        else if (words[0] == "screen") PrintScreen();
        else Console.WriteLine("not understood: " + line + " (tap X Y, hold X Y N [RX RY], wait N, screen)");
    }

    static void Frames(bool pressed, int count)
    {
        Engine.Mouse(pressed, x, y);
        for (int i = 0; i < count; i++) Engine.Frame();
    }

    /// <summary>On screen: active, enabled, not transparent, and its rect meets the screen.</summary>
    public static bool Shown(GUITexture texture)
    {
        Rect r = texture.GetScreenRect();
        return texture.gameObject.activeInHierarchy && texture.enabled && texture.color.a > 0 && r.x < Screen.width && r.x + r.width > 0 && r.y < Screen.height && r.y + r.height > 0;
    }

    /// <summary>
    /// Prints each GUI element on screen (active, enabled, not transparent) with its pixel rect, alpha and
    /// texture, the texts, the sounds playing, the camera's background and each visible world object.
    /// </summary>
    static void PrintScreen()
    {
        Console.WriteLine("screen at " + Time.time.ToString("0.00") + " s:");
        foreach (GameObject g in Engine.Objects.Where(g => g.activeInHierarchy))
        {
            GUITexture texture = g.GetComponent<GUITexture>();
            if (texture != null && Shown(texture))
            {
                Rect r = texture.GetScreenRect();
                Console.WriteLine("  {0} {1:0},{2:0} {3:0}x{4:0} alpha {5:0.##} {6}", g.name, r.x, r.y, r.width, r.height, texture.color.a, texture.texture == null ? "" : texture.texture.name);
            }
            Vector3 p = g.transform.position;
            GUIText text = g.GetComponent<GUIText>();
            if (text != null && text.enabled && p.x >= 0 && p.x <= 1 && p.y >= 0 && p.y <= 1)
                Console.WriteLine("  {0} \"{1}\" at {2:0},{3:0}", g.name, text.text, p.x * Screen.width, p.y * Screen.height);
            TextMesh mesh = g.GetComponent<TextMesh>();
            if (mesh != null) Console.WriteLine("  {0} \"{1}\"", g.name, mesh.text);
            AudioSource sound = g.GetComponent<AudioSource>();
            if (sound != null && sound.isPlaying) Console.WriteLine("  playing " + g.name);
            Camera camera = g.GetComponent<Camera>();
            if (camera != null) Console.WriteLine("  {0} background {1}", g.name, camera.backgroundColor);
            Renderer renderer = g.GetComponent<Renderer>();
            if (renderer != null && renderer.enabled)
            {
                Quaternion q = g.transform.rotation;
                Console.WriteLine("  {0} at {1} turned {2:0}° scale {3} colour {4}", g.name, p, Math.Atan2(q.z, q.w) * 360 / Math.PI, g.transform.localScale, renderer.material.color);
            }
        }
    }
}
