// Stand-in for the iTween tween library (not iTween itself): Hash, MoveTo to an x, ScaleTo to a
// scale, over a time, eased linear or spring. Keys are read without regard to case; the tween is
// a component that runs on the engine stand-in's frames and removes itself when done.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, spring }

    [NonSerialized] bool scaling;
    [NonSerialized] Vector3 from, to;
    [NonSerialized] float time, elapsed;
    [NonSerialized] EaseType ease;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Vector3 to = target.transform.position;
        if (args["x"] != null) to.x = Convert.ToSingle(args["x"]);
        Launch(target, args, false, target.transform.position, to);
    }

    public static void ScaleTo(GameObject target, Hashtable args) =>
        Launch(target, args, true, target.transform.localScale, args["scale"] is Vector3 s ? s : target.transform.localScale);

    static void Launch(GameObject target, Hashtable args, bool scaling, Vector3 from, Vector3 to)
    {
        var tween = target.AddComponent<iTween>();
        tween.scaling = scaling;
        tween.from = from;
        tween.to = to;
        tween.time = args["time"] != null ? Convert.ToSingle(args["time"]) : 1f;
        tween.ease = args["easetype"] is EaseType e ? e : EaseType.linear;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = Math.Min(1f, elapsed / time);
        // spring overshoots the target, swings back and settles on it.
        float k = ease == EaseType.spring && t < 1 ? 1 - (float)(Math.Exp(-6 * t) * Math.Cos(3 * Math.PI * t)) : t;
        Vector3 value = from + (to - from) * k;
        if (scaling) transform.localScale = value;
        else transform.position = value;
        if (t >= 1) Destroy(this);
    }
}
