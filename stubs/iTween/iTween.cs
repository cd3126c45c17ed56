// Stand-in for iTween: MoveTo / ScaleTo / ValueTo over "time" after "delay" in scaled time.
// "onupdate" gets the interpolated float each frame, "oncomplete" is sent at the end,
// both to the tweened object.
using System.Collections;
using UnityEngine;

/// <summary>
/// Tweens position, scale or a float through a component it adds; only two ease types, defaulting
/// to easeInOutCubic, where iTween defaults to easeOutExpo.
/// </summary>
public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutCubic }

	string kind, onupdate, oncomplete;
	float time = 1f, delay, elapsed, fromValue, toValue;
	Vector3 fromVector, toVector;
	EaseType ease = EaseType.easeInOutCubic;
	bool running;

	public static Hashtable Hash(params object[] args)
	{
		var h = new Hashtable();
		// An odd argument count silently drops the last value here; iTween logs an error and
		// returns null.
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, "value", args); }

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		var t = target.AddComponent<iTween>();
		t.kind = kind;
		if (args.ContainsKey("time")) t.time = System.Convert.ToSingle(args["time"]);
		if (args.ContainsKey("delay")) t.delay = System.Convert.ToSingle(args["delay"]);
		if (args.ContainsKey("easetype")) t.ease = (EaseType)args["easetype"];
		if (args.ContainsKey("from")) t.fromValue = System.Convert.ToSingle(args["from"]);
		if (args.ContainsKey("to")) t.toValue = System.Convert.ToSingle(args["to"]);
		if (args.ContainsKey("position")) t.toVector = (Vector3)args["position"];
		if (args.ContainsKey("scale")) t.toVector = (Vector3)args["scale"];
		t.onupdate = args["onupdate"] as string;
		t.oncomplete = args["oncomplete"] as string;
	}

	void Update()
	{
		if (!running)
		{
			delay -= Time.deltaTime;
			if (delay > 0f) return;
			running = true;
			fromVector = kind == "move" ? transform.position : transform.localScale;
		}
		elapsed += Time.deltaTime;
		float p = time <= 0f ? 1f : Mathf01(elapsed / time);
		float k = ease == EaseType.linear ? p : (p < 0.5f ? 4f * p * p * p : 1f - (float)System.Math.Pow(-2f * p + 2f, 3) / 2f);
		if (kind == "move") transform.position = Lerp(fromVector, toVector, k);
		else if (kind == "scale") transform.localScale = Lerp(fromVector, toVector, k);
		else if (onupdate != null) gameObject.SendMessage(onupdate, fromValue + (toValue - fromValue) * k);
		if (p < 1f) return;
		Destroy(this);
		if (oncomplete != null) gameObject.SendMessage(oncomplete);
	}

	static float Mathf01(float v) { return v < 0f ? 0f : v > 1f ? 1f : v; }
	static Vector3 Lerp(Vector3 a, Vector3 b, float k) { return new Vector3(a.x + (b.x - a.x) * k, a.y + (b.y - a.y) * k, a.z + (b.z - a.z) * k); }
}
