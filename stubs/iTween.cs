// Stand-in for iTween, the free tween plug-in, which no package registry serves: a small working
// replacement with the members that the scripts call. Each tween is a component on the object that
// it moves: after "delay" it takes the position (MoveTo) or localScale (ScaleTo) from where it is to
// the "x" / "y" / "z" or "scale" values given over "time" seconds of game time, linearly, and ends
// exactly on them. ScaleFrom sets the given scale at once and goes back to the object's own scale.
// Other keys, such as "easetype", are accepted and ignored.
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutExpo, easeInExpo, easeOutBack, linear }

	Hashtable args;
	bool scale, running;
	float begin, duration;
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

	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		var own = target.transform.localScale;
		var tween = Add(target, args, true);
		target.transform.localScale = Given(args, own);
		tween.to = own;
		tween.args = null;
	}

	static iTween Add(GameObject target, Hashtable args, bool scale)
	{
		var tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.scale = scale;
		tween.begin = Time.time + Number(args, "delay", 0f);
		tween.duration = Number(args, "time", 1f);
		return tween;
	}

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key], CultureInfo.InvariantCulture) : otherwise;
	}

	static Vector3 Given(Hashtable args, Vector3 now)
	{
		if (args["scale"] is Vector3 whole)
			return whole;
		return new Vector3(Number(args, "x", now.x), Number(args, "y", now.y), Number(args, "z", now.z));
	}

	Vector3 Value
	{
		get { return scale ? transform.localScale : transform.position; }
		set { if (scale) transform.localScale = value; else transform.position = value; }
	}

	void Update()
	{
		if (Time.time < begin)
			return;
		if (!running)
		{
			running = true;
			from = Value;
			if (args != null)
				to = Given(args, from);
		}
		float k = duration > 0f ? (Time.time - begin) / duration : 1f;
		if (k >= 1f)
		{
			Value = to;
			Destroy(this);
			return;
		}
		Value = new Vector3(from.x + (to.x - from.x) * k, from.y + (to.y - from.y) * k, from.z + (to.z - from.z) * k);
	}
}
