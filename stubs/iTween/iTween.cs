// Stand-in for the iTween plug-in (a small working replacement, written from this game's calls):
// Hash, MoveTo with position, time, islocal and delay, and RotateTo with z, moving over time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 from;
	Vector3 to;
	bool rotate;
	bool isLocal;
	bool begun;
	float startTime;
	float seconds;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, false);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, args, true);
	}

	static void Launch(GameObject target, Hashtable args, bool rotate)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.rotate = rotate;
		tween.isLocal = args["islocal"] is bool && (bool)args["islocal"];
		tween.seconds = Number(args, "time", 1f);
		tween.startTime = Engine.time + Number(args, "delay", 0f);
		if (!rotate)
			tween.to = (Vector3)args["position"];
		else
			tween.to = new Vector3(0, 0, Number(args, "z", 0f));
	}

	/// <summary>Numbers come as int, float or double.</summary>
	static float Number(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	void Update()
	{
		if (Engine.time < startTime)
			return;
		if (!begun)
		{
			begun = true;
			from = rotate ? transform.localRotation.eulerAngles : isLocal ? transform.localPosition : transform.position;
			if (rotate)
				to = new Vector3(from.x, from.y, to.z);
		}
		// Progress is linear in time, while iTween's default ease is easeOutExpo.
		float value = seconds > 0 ? Math.Min(1f, (Engine.time - startTime) / seconds) : 1f;
		Vector3 now = Vector3.Lerp(from, to, value);
		if (rotate)
			transform.localRotation = Quaternion.Euler(now.x, now.y, now.z);
		else if (isLocal)
			transform.localPosition = now;
		else
			transform.position = now;
		if (value >= 1f)
			Destroy(this);
	}
}
