// Stand-in for the iTween tween library, written from the game's calls (MoveTo, FadeTo, RotateTo, ScaleTo,
// Hash) with linear easing. Each tween is a component on the object it changes and runs in its Update; it
// starts after its delay from where the object stands then, reaches the target after its time, and on
// starting ends any running tween of the same kind on that object.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	enum Kind { Move, Fade, Rotate, Scale }

	Kind kind;
	bool isLocal, running;
	float time;
	double startAt;
	readonly float?[] to = new float?[3];
	readonly float[] from = new float[3];

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		// An odd trailing argument is silently dropped here, unlike iTween, whose Hash logs an
		// error and returns null when given an odd number of arguments.
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, Kind.Move, args, "x", "y", "z");

	public static void MoveTo(GameObject target, Vector3 position, float time) => MoveTo(target, Hash("x", position.x, "y", position.y, "z", position.z, "time", time));

	public static void FadeTo(GameObject target, Hashtable args) => Launch(target, Kind.Fade, args, args.ContainsKey("a") ? "a" : "alpha");

	public static void FadeTo(GameObject target, float alpha, float time) => FadeTo(target, Hash("alpha", alpha, "time", time));

	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, Kind.Rotate, args, "x", "y", "z");

	public static void RotateTo(GameObject target, Vector3 rotation, float time) => RotateTo(target, Hash("x", rotation.x, "y", rotation.y, "z", rotation.z, "time", time));

	/// <summary>
	/// Only x and y are read here, so a "z" entry in the table is ignored, unlike iTween's ScaleTo,
	/// which also scales along z.
	/// </summary>
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, Kind.Scale, args, "x", "y");

	static float? Value(Hashtable args, string key) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : null;

	static void Launch(GameObject target, Kind kind, Hashtable args, params string[] axes)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.isLocal = args.ContainsKey("isLocal") && (bool)args["isLocal"];
		tween.time = Value(args, "time") ?? 1;
		tween.startAt = Host.now + (Value(args, "delay") ?? 0);
		for (int i = 0; i < axes.Length; i++)
		{
			tween.to[i] = Value(args, axes[i]);
		}
		if (tween.startAt <= Host.now)
		{
			tween.Begin();
		}
	}

	void Begin()
	{
		running = true;
		foreach (iTween other in gameObject.GetComponents<iTween>().Where(t => t != this && t.running && t.kind == kind))
		{
			other.Stop();
		}
		Vector3 current = Read();
		from[0] = current.x;
		from[1] = current.y;
		from[2] = current.z;
		if (time <= 0)
		{
			Advance();
		}
	}

	void Update()
	{
		if (!running)
		{
			if (Host.now < startAt - Host.Epsilon)
			{
				return;
			}
			Begin();
		}
		if (enabled)
		{
			Advance();
		}
	}

	void Advance()
	{
		float done = time <= 0 || Host.now - startAt >= time - Host.Epsilon ? 1 : (float)((Host.now - startAt) / time);
		Vector3 value = Read();
		value.x = to[0].HasValue ? from[0] + (to[0].Value - from[0]) * done : value.x;
		value.y = to[1].HasValue ? from[1] + (to[1].Value - from[1]) * done : value.y;
		value.z = to[2].HasValue ? from[2] + (to[2].Value - from[2]) * done : value.z;
		Write(value);
		if (done >= 1)
		{
			Stop();
		}
	}

	void Stop()
	{
		enabled = false;
		gameObject.components.Remove(this);
	}

	Vector3 Read()
	{
		switch (kind)
		{
		case Kind.Move: return isLocal ? transform.localPosition : transform.position;
		case Kind.Fade: return new Vector3(GetComponent<Renderer>().material.color.a, 0, 0);
		case Kind.Rotate: return transform.eulerAngles;
		default: return transform.localScale;
		}
	}

	void Write(Vector3 value)
	{
		switch (kind)
		{
		case Kind.Move:
			if (isLocal)
			{
				transform.localPosition = value;
			}
			else
			{
				transform.position = value;
			}
			break;
		case Kind.Fade:
			GetComponent<Renderer>().material.color.a = value.x;
			break;
		case Kind.Rotate:
			transform.eulerAngles = value;
			break;
		default:
			transform.localScale = value;
			break;
		}
	}
}
