// Stand-in for the iTween tweening plug-in, which is not available here: MoveTo and ScaleTo with
// the keys the game uses ("x", "y", "scale", "time", "speed", "delay", "easetype", "looptype");
// other keys are ignored. Tweens advance with game time in the engine's frame loop and end exactly
// on their target.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween
{
	public enum EaseType { linear, easeInBounce, easeOutElastic }
	public enum LoopType { pingPong }

	internal static readonly List<iTween> tweens = new List<iTween>();

	internal GameObject target;
	bool scale;
	Hashtable args;
	float elapsed, delay, time;
	bool started;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Add(target, args, false);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Add(target, args, true);
	}

	/// <summary>A new tween replaces the one of the same kind running on the object.</summary>
	static void Add(GameObject target, Hashtable args, bool scale)
	{
		tweens.RemoveAll(t => t.target == target && t.scale == scale);
		tweens.Add(new iTween { target = target, scale = scale, args = args, delay = Get(args, "delay", 0) });
	}

	static float Get(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	internal static void Step(float deltaTime)
	{
		foreach (var tween in tweens.ToList())
		{
			tween.elapsed += deltaTime;
			if (tween.elapsed < tween.delay)
				continue;
			if (!tween.started)
				tween.Begin();
			float progress = tween.time <= 0 ? 1 : (tween.elapsed - tween.delay) / tween.time;
			if (tween.args["looptype"] is LoopType)
			{
				progress %= 2;
				if (progress > 1)
					progress = 2 - progress;
			}
			else if (progress >= 1)
			{
				tween.Set(tween.to);
				tweens.Remove(tween);
				continue;
			}
			var ease = tween.args["easetype"] is EaseType e ? e : EaseType.linear;
			tween.Set(tween.from + (tween.to - tween.from) * Ease(ease, progress));
		}
	}

	void Begin()
	{
		started = true;
		from = scale ? target.transform.localScale : target.transform.position;
		to = scale ? (Vector3)args["scale"] : new Vector3(Get(args, "x", from.x), Get(args, "y", from.y), from.z);
		var d = to - from;
		time = args.ContainsKey("time") ? Get(args, "time", 0) : (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z) / Get(args, "speed", 1);
	}

	void Set(Vector3 value)
	{
		if (scale)
			target.transform.localScale = value;
		else
			target.transform.position = value;
	}

	static float Ease(EaseType ease, float t)
	{
		switch (ease)
		{
			case EaseType.easeInBounce:
				return 1 - BounceOut(1 - t);
			case EaseType.easeOutElastic:
				return (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3) + 1);
			default:
				return t;
		}
	}

	static float BounceOut(float t)
	{
		const float n = 7.5625f, d = 2.75f;
		if (t < 1 / d)
			return n * t * t;
		if (t < 2 / d)
			return n * (t -= 1.5f / d) * t + 0.75f;
		if (t < 2.5f / d)
			return n * (t -= 2.25f / d) * t + 0.9375f;
		return n * (t -= 2.625f / d) * t + 0.984375f;
	}
}
