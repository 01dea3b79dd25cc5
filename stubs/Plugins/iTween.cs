// Stand-in of the iTween package (not the package itself): MoveTo, ScaleTo, RotateTo, ValueTo, ShakePosition
// and PunchPosition as a component on the target that advances each frame and removes itself when done.
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeInQuad, easeOutQuad, easeInOutQuad, easeInOutCubic, easeOutQuart, easeOutExpo, easeOutElastic }

	string kind;
	Hashtable args;
	bool begun, stopped, local, unscaled, pingPong;
	float duration, elapsed;
	EaseType ease;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	/// <summary>Sends onupdate the value going from "from" to "to".</summary>
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, "value", args); }
	/// <summary>Shakes the position at random by up to the amount, less and less, and puts it back at the end.</summary>
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, "shake", args); }
	/// <summary>Pushes the position by the amount and lets it swing back to where it was.</summary>
	public static void PunchPosition(GameObject target, Hashtable args) { Launch(target, "punch", args); }

	/// <summary>Ends every tween of the object at once, without oncomplete.</summary>
	public static void Stop(GameObject target)
	{
		foreach (iTween t in target.GetComponents<iTween>()) t.TweenHalt();
	}

	// A new tween of a kind replaces the one of the same kind running on the object; value tweens run side by side.
	static void Launch(GameObject target, string kind, Hashtable args)
	{
		if (kind != "value") foreach (iTween t in target.GetComponents<iTween>()) if (t.kind == kind) t.TweenHalt();
		iTween n = target.AddComponent<iTween>();
		n.kind = kind;
		n.args = new Hashtable(args);
		n.duration = n.Number("time", 1);
		n.local = args["islocal"] is bool && (bool)args["islocal"];
		n.unscaled = args["ignoretimescale"] is bool && (bool)args["ignoretimescale"];
		n.pingPong = string.Equals(args["looptype"] as string, "pingpong", StringComparison.OrdinalIgnoreCase);
		object e = args["easetype"];
		if (e == null) n.ease = EaseType.easeOutExpo;
		else if (e is EaseType) n.ease = (EaseType)e;
		else if (!Enum.TryParse((string)e, true, out n.ease)) n.ease = EaseType.linear;
	}

	float Number(string key, float otherwise) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise; }
	Vector3 Axes(Vector3 v) { return new Vector3(Number("x", v.x), Number("y", v.y), Number("z", v.z)); }
	Vector3 Position
	{
		get { return local ? transform.localPosition : transform.position; }
		set { if (local) transform.localPosition = value; else transform.position = value; }
	}
	Vector3 Euler
	{
		get { return local ? transform.localEulerAngles : transform.eulerAngles; }
		set { if (local) transform.localEulerAngles = value; else transform.eulerAngles = value; }
	}

	void TweenHalt()
	{
		stopped = true;
		Destroy(this);
	}

	// Takes the start values when the tween first runs.
	void TweenBegin()
	{
		begun = true;
		switch (kind)
		{
			case "move": from = Position; to = Axes(from); break;
			case "scale": from = transform.localScale; to = Axes(from); break;
			case "rotate":
				from = Euler; to = Axes(from);
				for (int i = 0; i < 3; i++) to[i] = from[i] + ((to[i] - from[i]) % 360 + 540) % 360 - 180;
				break;
			case "value": from = new Vector3(Number("from", 0), 0, 0); to = new Vector3(Number("to", 0), 0, 0); break;
			default: from = Position; to = args["amount"] is Vector3 ? (Vector3)args["amount"] : Axes(Vector3.zero); break;
		}
	}

	void Update()
	{
		if (stopped) return;
		if (args == null) { TweenHalt(); return; }
		if (!begun) TweenBegin();
		elapsed += unscaled ? Time.unscaledDeltaTime : Time.deltaTime;
		float p = duration > 0 ? Mathf.Clamp01(elapsed / duration) : 1;
		Vector3 now = from + (to - from) * Ease(ease, p);
		object value = null;
		switch (kind)
		{
			case "move": Position = now; break;
			case "scale": transform.localScale = now; break;
			case "rotate": Euler = now; break;
			case "value": value = now.x; break;
			case "shake":
				Position = from + new Vector3(Random.Range(-to.x, to.x), Random.Range(-to.y, to.y), Random.Range(-to.z, to.z)) * (1 - p);
				break;
			case "punch": Position = from + to * (Mathf.Sin(p * Mathf.PI * 4) * (1 - p)); break;
		}
		if (args.ContainsKey("onupdate")) gameObject.SendMessage((string)args["onupdate"], value, SendMessageOptions.DontRequireReceiver);
		if (p < 1 || stopped) return;
		if (pingPong)
		{
			Vector3 t = from; from = to; to = t;
			elapsed = 0;
			return;
		}
		TweenHalt();
		if (args.ContainsKey("oncomplete")) gameObject.SendMessage((string)args["oncomplete"], null, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>How far along the way (0 to 1, overshooting for spring and elastic) a tween is at time t of 0 to 1.</summary>
	static float Ease(EaseType e, float t)
	{
		switch (e)
		{
			case EaseType.spring: return 1 - Mathf.Pow(1 - t, 3) * Mathf.Cos(t * Mathf.PI * 2.5f);
			case EaseType.easeInQuad: return t * t;
			case EaseType.easeOutQuad: return t * (2 - t);
			case EaseType.easeInOutQuad: return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
			case EaseType.easeInOutCubic: return t < 0.5f ? 4 * t * t * t : 1 - 4 * Mathf.Pow(1 - t, 3);
			case EaseType.easeOutQuart: return 1 - Mathf.Pow(1 - t, 4);
			case EaseType.easeOutExpo: return t >= 1 ? 1 : 1 - Mathf.Pow(2, -10 * t);
			case EaseType.easeOutElastic:
				return t <= 0 || t >= 1 ? t : Mathf.Pow(2, -10 * t) * Mathf.Sin((t - 0.075f) * 2 * Mathf.PI / 0.3f) + 1;
			default: return t;
		}
	}
}
