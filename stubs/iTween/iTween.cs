// Plain stand-in for the iTween tweening library: each tween is a component on its target, run on game time.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// Holds only part of iTween's ease names: easeInExpo, easeInBounce, easeInElastic, spring,
	/// punch and others are missing, so Parse throws for them here, while iTween accepts them.
	/// </summary>
	public enum EaseType
	{
		linear,
		easeInQuad, easeOutQuad, easeInOutQuad,
		easeInCubic, easeOutCubic, easeInOutCubic,
		easeInQuart, easeOutQuart, easeInOutQuart,
		easeInSine, easeOutSine, easeInOutSine,
		easeInCirc, easeOutCirc, easeInOutCirc,
		easeInBack, easeOutBack, easeInOutBack,
		easeOutExpo, easeOutBounce, easeOutElastic
	}

	public enum LoopType { none, loop, pingPong }

	enum Kind { Move, Scale, Rotate, Value, ShakePosition, ShakeRotation, ShakeScale }

	static readonly List<iTween> running = new List<iTween>();

	Kind kind;
	Hashtable args;
	float duration, delay, elapsed;
	EaseType ease;
	LoopType loop;
	bool ignoreTimeScale, started, reverse;
	float lastRealTime;
	Vector3 from, to;
	Vector3[] path;
	float valueFrom, valueTo;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, args, "to"); }
	public static void MoveTo(GameObject target, Vector3 position, float time) { MoveTo(target, Hash("position", position, "time", time)); }
	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, Kind.Move, args, "by"); }
	public static void MoveBy(GameObject target, Vector3 amount, float time) { MoveBy(target, Hash("amount", amount, "time", time)); }
	public static void MoveFrom(GameObject target, Vector3 position, float time) { Launch(target, Kind.Move, Hash("position", position, "time", time), "from"); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args, "to"); }
	public static void ScaleTo(GameObject target, Vector3 scale, float time) { ScaleTo(target, Hash("scale", scale, "time", time)); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args, "from"); }
	public static void ScaleFrom(GameObject target, Vector3 scale, float time) { Launch(target, Kind.Scale, Hash("scale", scale, "time", time), "from"); }
	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, Kind.Rotate, args, "by"); }
	/// <summary>
	/// The "from" and "to" keys are read only as numbers here, while iTween's ValueTo also tweens
	/// values such as Vector3 and Color.
	/// </summary>
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, Kind.Value, args, "to"); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, Kind.ShakePosition, args, "by"); }
	public static void ShakePosition(GameObject target, Vector3 amount, float time) { ShakePosition(target, Hash("amount", amount, "time", time)); }
	public static void ShakeRotation(GameObject target, Hashtable args) { Launch(target, Kind.ShakeRotation, args, "by"); }
	public static void ShakeScale(GameObject target, Hashtable args) { Launch(target, Kind.ShakeScale, args, "by"); }

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in running.ToArray())
			if (tween.gameObject == target)
				tween.Finish(false);
	}

	static void Launch(GameObject target, Kind kind, Hashtable args, string mode)
	{
		if (target == null)
			return;
		// A new tween of the same kind on the same object replaces the older one; value tweens (each
		// with its own callbacks) run side by side.
		foreach (iTween old in running.ToArray())
			if (old.gameObject == target && old.kind == kind && kind != Kind.Value)
				old.Finish(false);
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		// The duration comes only from "time"; a "speed" key, which iTween turns into a time from
		// the distance, is ignored here.
		tween.duration = Number(args, "time", 1f);
		tween.delay = Number(args, "delay", 0f);
		tween.ease = args.Contains("easetype") ? Parse<EaseType>(args["easetype"]) : EaseType.easeOutExpo;
		tween.loop = args.Contains("looptype") ? Parse<LoopType>(args["looptype"]) : LoopType.none;
		tween.ignoreTimeScale = args.Contains("ignoretimescale") && (bool)args["ignoretimescale"];
		tween.lastRealTime = Time.realtimeSinceStartup;
		tween.Prepare(mode);
		running.Add(tween);
	}

	static float Number(Hashtable args, string key, float fallback)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	static T Parse<T>(object value) where T : struct
	{
		return value is T ? (T)value : (T)Enum.Parse(typeof(T), value.ToString(), true);
	}

	Vector3 Current()
	{
		switch (kind)
		{
			// Always world position and world euler angles; an "islocal" key is ignored here,
			// unlike iTween.
			case Kind.Move: case Kind.ShakePosition: return transform.position;
			case Kind.Scale: case Kind.ShakeScale: return transform.localScale;
			default: return transform.eulerAngles;
		}
	}

	// The axes that the args name, over a base value: "x", "y", "z", or a whole vector under one of the keys.
	Vector3 Axes(Vector3 start, bool add, params string[] vectorKeys)
	{
		foreach (string key in vectorKeys)
		{
			if (!args.Contains(key))
				continue;
			object value = args[key];
			Vector3 v = value is Transform ? ((Transform)value).position : (Vector3)value;
			return add ? start + v : v;
		}
		Vector3 result = start;
		if (args.Contains("x")) result.x = (add ? start.x : 0) + Number(args, "x", 0);
		if (args.Contains("y")) result.y = (add ? start.y : 0) + Number(args, "y", 0);
		if (args.Contains("z")) result.z = (add ? start.z : 0) + Number(args, "z", 0);
		return result;
	}

	void Prepare(string mode)
	{
		from = Current();
		switch (kind)
		{
			case Kind.Value:
				valueFrom = Number(args, "from", 0);
				valueTo = Number(args, "to", 0);
				return;
			case Kind.Rotate:
				// RotateBy amounts are whole turns.
				to = from + (Axes(Vector3.zero, true, "amount") * 360f);
				return;
			case Kind.ShakePosition: case Kind.ShakeRotation: case Kind.ShakeScale:
				to = Axes(Vector3.zero, true, "amount");
				return;
		}
		string key = kind == Kind.Move ? "position" : "scale";
		if (kind == Kind.Move && args.Contains("path"))
		{
			object value = args["path"];
			if (value is Transform[])
			{
				Transform[] nodes = (Transform[])value;
				path = new Vector3[nodes.Length];
				for (int i = 0; i < nodes.Length; i++)
					path[i] = nodes[i].position;
			}
			else
				path = (Vector3[])value;
			to = path[path.Length - 1];
		}
		else if (mode == "by")
			to = Axes(from, true, "amount");
		else
			to = Axes(from, false, key);
		if (mode == "from")
		{
			Vector3 swap = from;
			from = to;
			to = swap;
			Apply(0);
		}
	}

	void Update()
	{
		float delta = Time.deltaTime;
		if (ignoreTimeScale)
		{
			delta = Time.realtimeSinceStartup - lastRealTime;
			lastRealTime = Time.realtimeSinceStartup;
		}
		if (!started)
		{
			delay -= delta;
			if (delay > 0)
				return;
			started = true;
			delta = -delay;
		}
		elapsed += delta;
		if (elapsed < duration)
		{
			float t = elapsed / duration;
			Apply(Ease(reverse ? 1 - t : t));
			return;
		}
		if (loop == LoopType.none)
		{
			Apply(kind >= Kind.ShakePosition ? -1 : Ease(1));
			Finish(true);
			return;
		}
		elapsed -= duration;
		if (loop == LoopType.pingPong)
			reverse = !reverse;
		else if (kind == Kind.Rotate)
		{
			Vector3 turn = to - from;
			from = to;
			to += turn;
		}
	}

	// Sets the property at eased progress p; for a shake, p < 0 puts it back where it began.
	void Apply(float p)
	{
		switch (kind)
		{
			case Kind.Value:
				float value = valueFrom + (valueTo - valueFrom) * p;
				// Only value tweens send onupdate here and no tween sends onstart, while iTween
				// calls both for every kind of tween.
				if (args.Contains("onupdate"))
					Target("onupdatetarget").SendMessage((string)args["onupdate"], value, SendMessageOptions.DontRequireReceiver);
				return;
			case Kind.ShakePosition: case Kind.ShakeRotation: case Kind.ShakeScale:
				Vector3 offset = Vector3.zero;
				if (p >= 0)
				{
					float decay = 1 - elapsed / duration;
					offset = new Vector3(to.x * UnityEngine.Random.Range(-1f, 1f), to.y * UnityEngine.Random.Range(-1f, 1f), to.z * UnityEngine.Random.Range(-1f, 1f)) * decay;
				}
				Set(from + offset);
				return;
		}
		if (path != null)
			Set(OnPath(p));
		else
			Set(from + (to - from) * p);
	}

	/// <summary>
	/// iTween draws a curve through the path's nodes; this stub joins them with straight lines
	/// instead.
	/// </summary>
	Vector3 OnPath(float p)
	{
		// Straight segments from the start through each node, by equal shares of the time.
		Vector3[] points = new Vector3[path.Length + 1];
		points[0] = from;
		Array.Copy(path, 0, points, 1, path.Length);
		float scaled = Mathf.Clamp01(p) * (points.Length - 1);
		int i = Mathf.Min((int)scaled, points.Length - 2);
		return points[i] + (points[i + 1] - points[i]) * (scaled - i);
	}

	void Set(Vector3 v)
	{
		switch (kind)
		{
			case Kind.Move: case Kind.ShakePosition: transform.position = v; break;
			case Kind.Scale: case Kind.ShakeScale: transform.localScale = v; break;
			default: transform.eulerAngles = v; break;
		}
	}

	GameObject Target(string key)
	{
		return args.Contains(key) && args[key] is GameObject ? (GameObject)args[key] : gameObject;
	}

	void Finish(bool complete)
	{
		running.Remove(this);
		Destroy(this);
		if (complete && args.Contains("oncomplete"))
		{
			GameObject target = Target("oncompletetarget");
			if (args.Contains("oncompleteparams"))
				target.SendMessage((string)args["oncomplete"], args["oncompleteparams"], SendMessageOptions.DontRequireReceiver);
			else
				target.SendMessage((string)args["oncomplete"], SendMessageOptions.DontRequireReceiver);
		}
	}

	float Ease(float t)
	{
		const float back = 1.70158f;
		switch (ease)
		{
			case EaseType.linear: return t;
			case EaseType.easeInQuad: return t * t;
			case EaseType.easeOutQuad: return t * (2 - t);
			case EaseType.easeInOutQuad: return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
			case EaseType.easeInCubic: return t * t * t;
			case EaseType.easeOutCubic: return 1 - Mathf.Pow(1 - t, 3);
			case EaseType.easeInOutCubic: return t < 0.5f ? 4 * t * t * t : 1 - 4 * Mathf.Pow(1 - t, 3);
			case EaseType.easeInQuart: return t * t * t * t;
			case EaseType.easeOutQuart: return 1 - Mathf.Pow(1 - t, 4);
			case EaseType.easeInOutQuart: return t < 0.5f ? 8 * Mathf.Pow(t, 4) : 1 - 8 * Mathf.Pow(1 - t, 4);
			case EaseType.easeInSine: return 1 - Mathf.Cos(t * Mathf.PI / 2);
			case EaseType.easeOutSine: return Mathf.Sin(t * Mathf.PI / 2);
			case EaseType.easeInOutSine: return (1 - Mathf.Cos(t * Mathf.PI)) / 2;
			case EaseType.easeInCirc: return 1 - Mathf.Sqrt(1 - t * t);
			case EaseType.easeOutCirc: return Mathf.Sqrt(1 - (1 - t) * (1 - t));
			case EaseType.easeInOutCirc: return t < 0.5f ? (1 - Mathf.Sqrt(1 - 4 * t * t)) / 2 : (1 + Mathf.Sqrt(1 - 4 * (1 - t) * (1 - t))) / 2;
			case EaseType.easeInBack: return t * t * ((back + 1) * t - back);
			case EaseType.easeOutBack: { float u = t - 1; return u * u * ((back + 1) * u + back) + 1; }
			case EaseType.easeInOutBack: return t < 0.5f ? Ease2(EaseType.easeInBack, 2 * t) / 2 : 0.5f + Ease2(EaseType.easeOutBack, 2 * t - 1) / 2;
			case EaseType.easeOutExpo: return t >= 1 ? 1 : 1 - Mathf.Pow(2, -10 * t);
			case EaseType.easeOutBounce:
				if (t < 1 / 2.75f) return 7.5625f * t * t;
				if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
				if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
				t -= 2.625f / 2.75f;
				return 7.5625f * t * t + 0.984375f;
			case EaseType.easeOutElastic:
				if (t <= 0 || t >= 1) return t;
				return Mathf.Pow(2, -10 * t) * Mathf.Sin((t - 0.075f) * (2 * Mathf.PI) / 0.3f) + 1;
		}
		return t;
	}

	float Ease2(EaseType type, float t)
	{
		EaseType saved = ease;
		ease = type;
		float result = Ease(t);
		ease = saved;
		return result;
	}
}
