// Stand-in for iTween, the third-party tweening script: Hash and MoveFrom with an ease-out-cubic
// curve, moving the object's localPosition on x through the engine stand-in's frame loop.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { easeOutCubic }

    float fromX, toX, duration, elapsed;
    bool running;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    /// <summary>Puts the object at the given x and moves it back to where it is now over the time; replaces a running tween.</summary>
    public static void MoveFrom(GameObject target, Hashtable args)
    {
        var tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
        var position = target.transform.localPosition;
        tween.toX = position.x;
        tween.fromX = Convert.ToSingle(args["x"]);
        tween.duration = Convert.ToSingle(args["time"]);
        tween.elapsed = 0;
        tween.running = true;
        target.transform.localPosition = new Vector3(tween.fromX, position.y, position.z);
    }

    void Update()
    {
        if (!running) return;
        elapsed += Time.deltaTime;
        float t = Math.Min(1, elapsed / duration);
        float eased = 1 - (1 - t) * (1 - t) * (1 - t);
        var position = transform.localPosition;
        transform.localPosition = new Vector3(fromX + (toX - fromX) * eased, position.y, position.z);
        running = t < 1;
    }
}
