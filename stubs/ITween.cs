// Stand-in for the iTween tween library (iTween.MoveTo, iTween.Hash, EaseType, LoopType): after its delay the object moves from where it was to the target over the time on the ease; loop starts it again.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public sealed class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutSine, easeInOutBack }

	public enum LoopType { none, loop }

	Hashtable args;
	Vector3 from, to;
	float startedAt, delay, time;
	EaseType ease;
	bool loop;

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>Keys x, y, z, easeType (the enum or its name), loopType, delay and time (1 s when not given). The same arguments as the running tween change nothing.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		var tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		if (tween.args != null && tween.args.Count == args.Count && args.Keys.Cast<object>().All(k => Equals(tween.args[k], args[k]))) return;
		tween.args = args;
		tween.from = target.transform.position;
		tween.to = new Vector3(Number(args, "x", tween.from.x), Number(args, "y", tween.from.y), Number(args, "z", tween.from.z));
		tween.delay = Number(args, "delay", 0);
		tween.time = Number(args, "time", 1);
		tween.ease = args["easeType"] is string name ? Enum.Parse<EaseType>(name) : args["easeType"] as EaseType? ?? EaseType.linear;
		tween.loop = args["loopType"] as LoopType? == LoopType.loop;
		tween.startedAt = Time.time;
	}

	static float Number(Hashtable args, string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	void Update()
	{
		float t = (Time.time - startedAt - delay) / time;
		if (args == null || t < 0) return;
		if (t >= 1 && loop) startedAt = Time.time - delay;
		transform.position = from + (to - from) * Ease(Math.Min(t, 1));
	}

	float Ease(float t)
	{
		switch (ease)
		{
			case EaseType.easeInOutSine:
				return (float)(1 - Math.Cos(Math.PI * t)) / 2;
			case EaseType.easeInOutBack:
				const float s = 1.70158f * 1.525f;
				t *= 2;
				return t < 1 ? t * t * ((s + 1) * t - s) / 2 : ((t - 2) * (t - 2) * ((s + 1) * (t - 2) + s) + 2) / 2;
			default:
				return t;
		}
	}
}
