// Stand-in for the iTween tweening library, which can't be had here: only the calls the game makes.
// Each tween is a component on its target that waits its delay, then moves the value from where it is then
// to the target over its time, with its ease, and removes itself. A tween that starts replaces the one of
// the same kind still running on that object.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutCirc }

    string kind;
    Hashtable args;
    int frames;
    bool running;
    Vector3 from;
    float fromAlpha, toAlpha;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    /// <summary>To the position given by x, y and z; "islocal" moves the local position. A missing axis stays.</summary>
    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
    /// <summary>The alpha ("alpha" or "a") of a GUITexture or of the renderer's colour.</summary>
    public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args); }
    /// <summary>From the given alpha back to the present one.</summary>
    public static void FadeFrom(GameObject target, Hashtable args) { Launch(target, "fadefrom", args); }
    /// <summary>Shakes the scale by x, y and z and settles back where it was.</summary>
    public static void PunchScale(GameObject target, Hashtable args) { Launch(target, "punch", args); }

    static void Launch(GameObject target, string kind, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
    }

    float Number(string key, float otherwise) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise; }

    string Group { get { return kind == "fadefrom" ? "fade" : kind; } }

    void Update()
    {
        frames++;
        float elapsed = frames * Time.deltaTime - Number("delay", 0);
        if (elapsed < -Engine.Margin) return;
        if (!running) Begin();
        float time = Number("time", 1);
        float p = time <= 0 ? 1 : Math.Min(1, elapsed / time);
        float e = args["easetype"] is EaseType && (EaseType)args["easetype"] == EaseType.easeOutCirc ? (float)Math.Sqrt(1 - (p - 1) * (p - 1)) : p;
        if (Group == "fade") Alpha = fromAlpha + (toAlpha - fromAlpha) * e;
        else if (kind == "punch") transform.localScale = from + Axes(Vector3.zero) * (float)(Math.Sin(p * Math.PI * 4) * (1 - p));
        else Value = Blend(e);
        if (p >= 1) Destroy(this);
    }

    void Begin()
    {
        running = true;
        foreach (iTween other in gameObject.components.OfType<iTween>().Where(t => t != this && t.running && t.Group == Group).ToList())
        {
            other.enabled = false;
            Destroy(other);
        }
        float alpha = Number("alpha", Number("a", 0));
        if (Group == "fade")
        {
            fromAlpha = kind == "fade" ? Alpha : alpha;
            toAlpha = kind == "fade" ? alpha : Alpha;
        }
        else from = kind == "punch" ? transform.localScale : Value;
    }

    Vector3 Axes(Vector3 otherwise) { return new Vector3(Number("x", otherwise.x), Number("y", otherwise.y), Number("z", otherwise.z)); }

    Vector3 Blend(float e)
    {
        Vector3 to = Axes(Value);
        Vector3 now = Value;
        if (args.ContainsKey("x")) now.x = from.x + (to.x - from.x) * e;
        if (args.ContainsKey("y")) now.y = from.y + (to.y - from.y) * e;
        if (args.ContainsKey("z")) now.z = from.z + (to.z - from.z) * e;
        return now;
    }

    bool Local { get { return args.ContainsKey("islocal") && (bool)args["islocal"]; } }

    Vector3 Value
    {
        get { return kind == "scale" ? transform.localScale : Local ? transform.localPosition : transform.position; }
        set
        {
            if (kind == "scale") transform.localScale = value;
            else if (Local) transform.localPosition = value;
            else transform.position = value;
        }
    }

    float Alpha
    {
        get { GUITexture g = GetComponent<GUITexture>(); return g != null ? g.color.a : renderer.material.color.a; }
        set
        {
            GUITexture g = GetComponent<GUITexture>();
            if (g != null) g.color.a = value;
            else renderer.material.color.a = value;
        }
    }
}
