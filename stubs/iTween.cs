// A stand-in for iTween, the tween library of the Unity asset store, written from the game's calls: each tween is
// a script that the call adds to the object. Every frame it moves its value toward the end, over its time or its
// distance over its speed; when the time is up it sets the end value exactly, sends onComplete and removes itself,
// unless it loops ("loop" starts again, "pingpong" goes back and forth) until Stop. Every ease runs linear.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
        easeInOutQuart,
        easeInExpo
    }

    string kind;
    bool local;
    Vector3 from;
    Vector3 to;
    float time;
    float elapsed;
    string loop;
    string on_complete;
    GameObject on_complete_target;

    // keys are read whatever their case
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        bool local = args.Contains("islocal") && (bool)args["islocal"];
        Vector3 now = local ? target.transform.localPosition : target.transform.position;
        Vector3 end = args.Contains("position") ? (Vector3)args["position"] : vector(args, now);
        start(target, "move", local, now, end, args);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Vector3 now = target.transform.localScale;
        start(target, "scale", true, now, args.Contains("scale") ? (Vector3)args["scale"] : vector(args, now), args);
    }

    // z in revolutions
    public static void RotateBy(GameObject target, Hashtable args)
    {
        Vector3 now = target.transform.localEulerAngles;
        start(target, "rotate", true, now, now + vector(args, new Vector3()) * 360, args);
    }

    // z in degrees
    public static void RotateTo(GameObject target, Hashtable args)
    {
        Vector3 now = target.transform.localEulerAngles;
        start(target, "rotate", true, now, vector(args, now), args);
    }

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.components.OfType<iTween>().ToList())
        {
            Destroy(tween);
        }
    }

    static Vector3 vector(Hashtable args, Vector3 otherwise)
    {
        return new Vector3(number(args, "x", otherwise.x), number(args, "y", otherwise.y), number(args, "z", otherwise.z));
    }

    // numbers come as int, float or double
    static float number(Hashtable args, string key, float otherwise)
    {
        return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    // a new tween of the same kind on the same object replaces the one running
    static void start(GameObject target, string kind, bool local, Vector3 from, Vector3 to, Hashtable args)
    {
        foreach (iTween old in target.components.OfType<iTween>().Where(t => t.kind == kind).ToList())
        {
            Destroy(old);
        }
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.local = local;
        tween.from = from;
        tween.to = to;
        Vector3 d = to - from;
        tween.time = args.Contains("speed") ? (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z) / number(args, "speed", 1) : number(args, "time", 1);
        tween.loop = args.Contains("looptype") ? args["looptype"].ToString() : "none";
        tween.on_complete = args["oncomplete"] as string;
        tween.on_complete_target = args["oncompletetarget"] as GameObject ?? target;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = time <= 0 ? 1 : Math.Min(elapsed / time, 1);
        set(from + (to - from) * t);
        if (t < 1)
        {
            return;
        }
        elapsed = 0;
        if (loop == "pingpong")
        {
            Vector3 end = from;
            from = to;
            to = end;
        }
        else if (loop != "loop")
        {
            Destroy(this);
            if (on_complete != null)
            {
                on_complete_target.SendMessage(on_complete);
            }
        }
    }

    void set(Vector3 value)
    {
        if (kind == "scale")
        {
            transform.localScale = value;
        }
        else if (kind == "rotate")
        {
            transform.localEulerAngles = value;
        }
        else if (local)
        {
            transform.localPosition = value;
        }
        else
        {
            transform.position = value;
        }
    }
}
