// Stand-in for iTween, the tween library that the scenes use, which cannot be had here: a small
// replacement for the calls and keys that src/ uses. Each tween is a component on the object it
// moves, run by the frame loop.
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutElastic, easeInOutElastic }
	public enum LoopType { loop, pingPong }

	string kind;
	Hashtable args;
	Vector3 from, to;
	float time, elapsed;
	bool begun, paused;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void RotateTo (GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void ShakePosition (GameObject target, Hashtable args) { Launch(target, "shake", args); }

	public static void Pause (GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
			tween.paused = true;
	}

	// A newer tween of the same kind replaces the older one; the same call again leaves the older one as
	// it is, running or paused, so that a call repeated every frame does not start over.
	static void Launch (GameObject target, string kind, Hashtable args)
	{
		foreach (iTween older in target.GetComponents<iTween>().Where(t => t.kind == kind))
		{
			if (older.args.Count == args.Count && args.Keys.Cast<object>().All(k => Equals(older.args[k], args[k])))
				return;
			Destroy(older);
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	float Get (string key, float otherwise)
	{
		return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : otherwise;
	}

	Vector3 value
	{
		get { return kind == "scale" ? transform.localScale : kind == "rotate" ? transform.eulerAngles : transform.position; }
		set
		{
			if (kind == "scale")
				transform.localScale = value;
			else if (kind == "rotate")
				transform.eulerAngles = value;
			else
				transform.position = value;
		}
	}

	void Update ()
	{
		if (paused)
			return;
		elapsed += Engine.step;
		float delay = Get("delay", 0);
		if (elapsed < delay)
			return;
		if (!begun)
		{
			begun = true;
			from = value;
			Vector3 rest = kind == "shake" ? new Vector3() : from;
			to = new Vector3(Get("x", rest.x), Get("y", rest.y), Get("z", rest.z));
			time = Get("time", 1);
			if (args.ContainsKey("speed"))
			{
				Vector3 d = to - from;
				time = (float)System.Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z) / Get("speed", 1);
			}
		}
		float run = time > 0 ? (elapsed - delay) / time : 1;
		float t;
		if (args["loopType"] is LoopType loop)
			t = loop == LoopType.loop ? run % 1 : 1 - System.Math.Abs(run % 2 - 1);
		else
			t = System.Math.Min(run, 1);
		float eased = Ease(t);
		if (kind == "shake")
			value = t >= 1 ? from : from + new Vector3(Random.Range(-to.x, to.x), Random.Range(-to.y, to.y), Random.Range(-to.z, to.z)) * (1 - eased);
		else
			value = from + (to - from) * eased;

		if (t >= 1 && args["loopType"] == null)
		{
			Destroy(this);
			string oncomplete = args["oncomplete"] as string;
			if (!string.IsNullOrEmpty(oncomplete))
				((GameObject)args["oncompletetarget"]).SendMessage(oncomplete);
		}
	}

	float Ease (float t)
	{
		const double tau = 2 * System.Math.PI;
		object ease = args["easeType"];
		if (t <= 0 || t >= 1 || ease == null || (EaseType)ease == EaseType.linear)
			return t;
		if ((EaseType)ease == EaseType.easeOutElastic)
			return (float)(System.Math.Pow(2, -10 * t) * System.Math.Sin((t * 10 - 0.75) * tau / 3) + 1);
		double wave = System.Math.Sin((20 * t - 11.125) * tau / 4.5) / 2;
		return (float)(t < 0.5 ? -System.Math.Pow(2, 20 * t - 10) * wave : System.Math.Pow(2, -20 * t + 10) * wave + 1);
	}
}
