// Stand-in for the iTween animation library: each tween is an iTween component added to its object
// and driven by Update. ValueTo sends the tweened float/Vector2/Vector3 by SendMessage ("onupdate"),
// FadeTo/FadeFrom change the alpha of the object's UI and sprite colours, RotateBy turns by whole revolutions
// (optionally looping), PunchRotation shakes and settles back; "oncomplete" is sent at the end.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
        easeInQuad,
        easeInOutCubic
    }

    public enum LoopType
    {
        loop
    }

    enum Kind { Value, Fade, Rotate, Punch }

    static readonly List<iTween> running = new List<iTween>();

    Kind kind;
    Hashtable args;
    float time;
    float delay;
    EaseType ease;
    bool loop;
    float elapsed;
    float done;      // eased progress already applied, for the Rotate and Punch deltas
    bool started;
    bool stopped;
    object from;
    object to;

    public static Hashtable Hash(params object[] args)
    {
        // An odd number of arguments throws here, whereas iTween's own Hash logs an error and
        // returns null.
        if (args.Length % 2 != 0)
            throw new ArgumentException("iTween.Hash needs key, value pairs");
        Hashtable table = new Hashtable(args.Length / 2);
        for (int i = 0; i < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    public static void ValueTo(GameObject target, Hashtable args)
    {
        Launch(target, Kind.Value, args);
    }

    public static void FadeTo(GameObject target, Hashtable args)
    {
        Launch(target, Kind.Fade, args);
    }

    // Sets the colours' alpha to "alpha" now and fades back to their current alpha.
    public static void FadeFrom(GameObject target, Hashtable args)
    {
        float original = Alpha(target);
        SetAlpha(target, Number(args, "alpha", original), Bool(args, "includechildren", true));
        Hashtable back = (Hashtable)args.Clone();
        back["alpha"] = original;
        Launch(target, Kind.Fade, back);
    }

    /// <summary>
    /// Only the "x", "y" and "z" keys are read here; iTween's RotateBy also takes the revolutions
    /// as an "amount" Vector3, which this stub ignores.
    /// </summary>
    public static void RotateBy(GameObject target, Hashtable args)
    {
        Launch(target, Kind.Rotate, args);
    }

    public static void PunchRotation(GameObject target, Hashtable args)
    {
        Launch(target, Kind.Punch, args);
    }

    // Stops every running tween.
    public static void Stop()
    {
        foreach (iTween t in Running())
            t.End(false);
    }

    // The live tweens (a destroyed object's tweens drop out).
    static iTween[] Running()
    {
        running.RemoveAll(t => t == null);
        return running.ToArray();
    }

    static void Launch(GameObject target, Kind kind, Hashtable args)
    {
        if (kind != Kind.Value) {
            // One fade, rotation or punch at a time on an object: the new one replaces the old.
            foreach (iTween t in Running())
                if (t.kind == kind && t.gameObject == target)
                    t.End(false);
        }
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        tween.time = Number(args, "time", 1f);
        tween.delay = Number(args, "delay", 0f);
        // A missing or unrecognised "easetype" gives linear here, whereas iTween's default ease is
        // easeOutExpo.
        tween.ease = Ease(args["easetype"]);
        // Only "loop" is recognised; a "pingPong" loop type, which iTween supports, gives a single
        // run here.
        tween.loop = args["looptype"] != null && string.Equals(args["looptype"].ToString(), "loop", StringComparison.OrdinalIgnoreCase);
        tween.from = args["from"];
        tween.to = args["to"];
        running.Add(tween);
        if (tween.delay <= 0f && tween.time <= 0f)
            tween.Step(0f);
    }

    void Update()
    {
        // This always uses scaled game time, because the "ignoretimescale" argument that iTween
        // honours is ignored in this stub.
        if (!stopped)
            Step(Time.deltaTime);
    }

    void OnDestroy()
    {
        running.Remove(this);
    }

    void Step(float dt)
    {
        if (!started) {
            delay -= dt;
            if (delay > 0f)
                return;
            // No "onstart" message is sent when the delay runs out, unlike iTween, which sends it
            // to "onstarttarget" as the tween begins.
            started = true;
            dt = -delay;
            if (kind == Kind.Fade) {
                from = Alpha(gameObject);
                to = Number(args, "alpha", 0f);
            }
        }
        elapsed += dt;
        float p = time <= 0f ? 1f : Math.Min(1f, elapsed / time);
        Apply(p);
        if (p < 1f)
            return;
        if (loop && time > 0f) {
            elapsed -= time;
            done = 0f;
        } else {
            End(true);
        }
    }

    void Apply(float p)
    {
        float e = Eased(ease, p);
        switch (kind) {
            case Kind.Value:
                object value = p >= 1f ? Converted(to, from) : Lerp(from, to, e);
                string onupdate = args["onupdate"] as string;
                if (onupdate != null)
                    Target("onupdatetarget").SendMessage(onupdate, value);
                break;
            case Kind.Fade:
                float a0 = (float)from;
                float a1 = (float)to;
                SetAlpha(gameObject, a0 + (a1 - a0) * e, Bool(args, "includechildren", true));
                break;
            case Kind.Rotate:
                float turn = (e - done) * 360f;
                transform.Rotate(Number(args, "x", 0f) * turn, Number(args, "y", 0f) * turn, Number(args, "z", 0f) * turn);
                done = e;
                break;
            case Kind.Punch:
                float shake = Punch(p) - Punch(done);
                transform.Rotate(Number(args, "x", 0f) * shake, Number(args, "y", 0f) * shake, Number(args, "z", 0f) * shake);
                done = p;
                break;
        }
    }

    // A swing of decreasing size that starts and ends at 0 (times the punch amount, in degrees).
    static float Punch(float p)
    {
        return p >= 1f ? 0f : (float)(Math.Sin(p * Math.PI * 6) * (1 - p));
    }

    void End(bool completed)
    {
        stopped = true;
        running.Remove(this);
        Destroy(this);
        string oncomplete = args["oncomplete"] as string;
        if (!completed || oncomplete == null)
            return;
        if (args["oncompleteparams"] == null)
            Target("oncompletetarget").SendMessage(oncomplete);
        else
            Target("oncompletetarget").SendMessage(oncomplete, args["oncompleteparams"]);
    }

    GameObject Target(string key)
    {
        GameObject target = args[key] as GameObject;
        return target != null ? target : gameObject;
    }

    static float Eased(EaseType ease, float p)
    {
        switch (ease) {
            case EaseType.easeInQuad:
                return p * p;
            case EaseType.easeInOutCubic:
                return p < 0.5f ? 4f * p * p * p : 1f - (float)Math.Pow(-2f * p + 2f, 3) / 2f;
            default:
                return p;
        }
    }

    static EaseType Ease(object value)
    {
        if (value is EaseType)
            return (EaseType)value;
        EaseType ease;
        if (value is string && Enum.TryParse((string)value, true, out ease))
            return ease;
        return EaseType.linear;
    }

    // "to" as the type of "from" (float, Vector2 or Vector3).
    static object Converted(object value, object like)
    {
        if (like is Vector3)
            return Vec3(value);
        if (like is Vector2)
            return Vec2(value);
        return Convert.ToSingle(value);
    }

    static object Lerp(object a, object b, float t)
    {
        if (a is Vector3) {
            Vector3 u = (Vector3)a;
            Vector3 v = Vec3(b);
            return new Vector3(u.x + (v.x - u.x) * t, u.y + (v.y - u.y) * t, u.z + (v.z - u.z) * t);
        }
        if (a is Vector2) {
            Vector2 u = (Vector2)a;
            Vector2 v = Vec2(b);
            return new Vector2(u.x + (v.x - u.x) * t, u.y + (v.y - u.y) * t);
        }
        float x = Convert.ToSingle(a);
        return x + (Convert.ToSingle(b) - x) * t;
    }

    static Vector3 Vec3(object o)
    {
        if (o is Vector2) {
            Vector2 v = (Vector2)o;
            return new Vector3(v.x, v.y, 0f);
        }
        return (Vector3)o;
    }

    static Vector2 Vec2(object o)
    {
        if (o is Vector3) {
            Vector3 v = (Vector3)o;
            return new Vector2(v.x, v.y);
        }
        return (Vector2)o;
    }

    static float Number(Hashtable args, string key, float otherwise)
    {
        return args[key] == null ? otherwise : Convert.ToSingle(args[key]);
    }

    static bool Bool(Hashtable args, string key, bool otherwise)
    {
        return args[key] == null ? otherwise : (bool)args[key];
    }

    // The alpha of the object's UI or sprite colour (1 when it has neither).
    static float Alpha(GameObject go)
    {
        Graphic g = go.GetComponent<Graphic>();
        if (g != null)
            return g.color.a;
        SpriteRenderer r = go.GetComponent<SpriteRenderer>();
        return r != null ? r.color.a : 1f;
    }

    static void SetAlpha(GameObject go, float alpha, bool includeChildren)
    {
        Graphic g = go.GetComponent<Graphic>();
        if (g != null) {
            Color c = g.color;
            c.a = alpha;
            g.color = c;
        }
        SpriteRenderer r = go.GetComponent<SpriteRenderer>();
        if (r != null)
            r.color.a = alpha;
        if (includeChildren)
            foreach (Transform child in go.transform)
                SetAlpha(child.gameObject, alpha, true);
    }

    internal static void Reset()
    {
        running.Clear();
    }
}
