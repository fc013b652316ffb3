// Replacement for the iTween tweening library, written from the scripts' calls: each tween is a
// behaviour on the tweened object that moves, scales or turns it frame by frame, then sends
// oncomplete. Only the calls, keys and ease types that the scripts use are here.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBounce, easeOutElastic }

	public enum LoopType { none, loop }

	enum Kind { move, scale, rotate }

	Hashtable args;
	Kind kind;
	float elapsed, duration;
	bool begun;
	Vector3 from, to;

	/// <summary>Keys are stored in lower case, so "easeType" and "easetype" are one key.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		// An odd last argument is dropped here, unlike iTween, which logs an error and returns
		// null.
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[((string)args[i]).ToLowerInvariant()] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, Kind.move);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, args, Kind.scale);
	}

	public static void RotateAdd(GameObject target, Hashtable args)
	{
		Launch(target, args, Kind.rotate);
	}

	public static void Stop(GameObject target)
	{
		foreach (Component tween in target.components)
			if (tween is iTween)
				Destroy(tween);
	}

	static void Launch(GameObject target, Hashtable args, Kind kind)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.kind = kind;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Number("delay", 0f);
		if (elapsed < delay)
			return;
		if (!begun) {
			begun = true;
			from = Value;
			to = args.ContainsKey("position") ? (Vector3)args["position"] : from;
			to.x = Number("x", to.x);
			to.y = Number("y", to.y);
			to.z = Number("z", to.z);
			if (kind == Kind.rotate)
				to = new Vector3(from.x + Number("x", 0f), from.y + Number("y", 0f), from.z + Number("z", 0f));
			Vector3 way = to - from;
			duration = args.ContainsKey("speed") ? (float)Math.Sqrt(way.x * way.x + way.y * way.y + way.z * way.z) / Number("speed", 1f) : Number("time", 1f);
		}
		float t = duration > 0f ? (elapsed - delay) / duration : 1f;
		if (t < 1f) {
			// With no easetype this stub moves linearly, unlike iTween, whose default ease is
			// easeOutExpo.
			float e = Ease(args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear, t);
			Value = new Vector3(from.x + (to.x - from.x) * e, from.y + (to.y - from.y) * e, from.z + (to.z - from.z) * e);
			return;
		}
		Value = to;
		if (args.ContainsKey("looptype") && (LoopType)args["looptype"] == LoopType.loop) {
			elapsed = delay;
			return;
		}
		Destroy(this);
		if (args.ContainsKey("oncomplete"))
			(args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject).SendMessage((string)args["oncomplete"]);
	}

	float Number(string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	Vector3 Value {
		get { return kind == Kind.move ? transform.position : kind == Kind.scale ? transform.localScale : transform.eulerAngles; }
		set {
			if (kind == Kind.move)
				transform.position = value;
			else if (kind == Kind.scale)
				transform.localScale = value;
			else
				transform.eulerAngles = value;
		}
	}

	static float Ease(EaseType type, float t)
	{
		if (type == EaseType.easeOutElastic)
			return (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * (2 * Math.PI / 3)) + 1);
		if (type != EaseType.easeOutBounce)
			return t;
		if (t < 1 / 2.75f)
			return 7.5625f * t * t;
		if (t < 2 / 2.75f)
			return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f)
			return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}
