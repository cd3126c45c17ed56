// Stand-in for the Unity player loop: frames of scaled time, Start/Update, coroutines,
// Invoke, deferred Destroy and deferred scene loading (DontDestroyOnLoad roots stay).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class EngineLoop
	{
		public const float FrameTime = 1f / 30f;
		public static TextWriter Out = Console.Out;
		// Builds the named scene's objects (inactive to the life cycle until it returns); false if unknown.
		public static Func<string, bool> SceneBuilder;
		public static bool Building { get; private set; }
		public static bool QuitRequested { get; internal set; }
		public static long FrameCount { get; private set; }

		internal static double scaledTime, now;
		internal static string pendingLoad;
		internal static long backFrame = -1;
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(double due, Action call)> invokes = new List<(double, Action)>();
		static readonly List<(double due, Object target)> destroys = new List<(double, Object)>();

		public static void Boot(string scene) { LoadNow(scene); }

		// The Escape key (Android back) is down during the next frame.
		public static void PressBack() { backFrame = FrameCount + 1; }

		public static void Step()
		{
			FrameCount++;
			Time.deltaTime = Time.smoothDeltaTime = FrameTime * Time.timeScale;
			scaledTime += Time.deltaTime;
			now = scaledTime;
			var behaviours = Scene.AllObjects().Where(g => g.activeInHierarchy)
				.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (var mb in behaviours)
				if (Live(mb) && !mb.started) { mb.started = true; Messages.Call(mb, "Start"); }
			foreach (var mb in behaviours)
				if (Live(mb) && mb.started) Messages.Call(mb, "Update");
			RunTimers();
			EndOfFrame();
		}

		static bool Live(MonoBehaviour mb) { return !mb.destroyed && mb.on && mb.go.activeInHierarchy; }

		// Coroutines waiting a frame resume once; waits and invokes resume at their due time,
		// in time order, as often as they fall inside this frame.
		static void RunTimers()
		{
			for (int guard = 0; guard < 100000; guard++)
			{
				var co = coroutines.FirstOrDefault(c => !c.done && c.frame <= FrameCount);
				if (co != null) { now = scaledTime; Resume(co); continue; }
				var timed = coroutines.Where(c => !c.done && c.frame == long.MaxValue && c.due <= scaledTime).OrderBy(c => c.due).FirstOrDefault();
				int inv = -1;
				for (int i = 0; i < invokes.Count; i++)
					if (invokes[i].due <= scaledTime && (inv < 0 || invokes[i].due < invokes[inv].due)) inv = i;
				if (timed == null && inv < 0) break;
				if (inv >= 0 && (timed == null || invokes[inv].due < timed.due))
				{
					var (due, call) = invokes[inv];
					invokes.RemoveAt(inv);
					now = due;
					call();
				}
				else { now = timed.due; Resume(timed); }
			}
			now = scaledTime;
		}

		internal static void Resume(Coroutine co)
		{
			if (!coroutines.Contains(co)) coroutines.Add(co);
			bool more = (bool)(Messages.Guard(co.host, () => co.routine.MoveNext()) ?? false);
			if (co.done || !more || co.host.destroyed || !co.host.go.activeInHierarchy) { co.done = true; coroutines.Remove(co); return; }
			if (co.routine.Current is WaitForSeconds w && w.seconds > 0) { co.due = now + w.seconds; co.frame = long.MaxValue; }
			else co.frame = FrameCount + 1;
		}

		internal static void StopCoroutines(MonoBehaviour host, string name)
		{
			foreach (var c in coroutines.ToArray())
				if (c.host == (object)host && (name == null || c.name == name)) { c.done = true; coroutines.Remove(c); }
		}

		internal static void ScheduleInvoke(MonoBehaviour host, string method, float t) { invokes.Add((now + t, () => { if (!host.destroyed) Messages.Call(host, method); })); }
		internal static void ScheduleMessage(GameObject target, string method, float t) { invokes.Add((now + t, () => { if (!target.destroyed) target.SendMessage(method); })); }
		internal static void ScheduleDestroy(Object o, float t) { destroys.Add((t <= 0 ? double.MinValue : now + t, o)); }

		static void EndOfFrame()
		{
			foreach (var d in destroys.ToArray())
			{
				if (d.due > scaledTime) continue;
				destroys.Remove(d);
				DestroyNow(d.target);
			}
			if (pendingLoad != null) { var s = pendingLoad; pendingLoad = null; LoadNow(s); }
			PlayerPrefs.Flush();
		}

		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject g)
			{
				if (g.activeInHierarchy) Lifecycle.ActiveChanged(g, false);
				Scene.Forget(g);
			}
			else if (o is Component c && !(c is Transform))
			{
				if (c is MonoBehaviour mb) { StopCoroutines(mb, null); if (mb.awoken && mb.on && mb.go.activeInHierarchy) Messages.Call(mb, "OnDisable"); }
				c.go.RemoveComponent(c);
			}
			else o.destroyed = true;
		}

		static void LoadNow(string name)
		{
			foreach (var root in Scene.roots.ToArray())
				if (!root.keep) { if (root.activeInHierarchy) Lifecycle.ActiveChanged(root, false); Scene.Forget(root); }
			foreach (var c in coroutines.ToArray()) if (c.host.destroyed) { c.done = true; coroutines.Remove(c); }
			Application.loadedLevelName = name;
			var kept = Scene.roots.ToList();
			Building = true;
			bool known;
			try { known = SceneBuilder != null && SceneBuilder(name); }
			finally { Building = false; }
			Out.WriteLine("scene loaded: " + name + (known ? "" : " (not in the scene table: empty)"));
			foreach (var root in Scene.roots.ToArray())
				if (!kept.Contains(root) && root.activeInHierarchy) Lifecycle.ActiveChanged(root, true);
			foreach (var mb in Scene.AllObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
				if (Live(mb)) Messages.Call(mb, "OnLevelWasLoaded");
		}

		// Sends a message to every live script (OnApplicationPause, OnApplicationFocus).
		public static void Broadcast(string message)
		{
			foreach (var mb in Scene.AllObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
				if (Live(mb)) Messages.Call(mb, message);
		}

		// Assets the scenes would hold (sprites, clips): blank ones with the given name.
		public static Object CreateAsset(Type type, string name)
		{
			var o = (Object)Activator.CreateInstance(type, true);
			o.name = name;
			return o;
		}

		public static void MarkAsset(GameObject prefab) { prefab.asset = true; }
		public static void MarkLacking(GameObject go, string child) { go.lacks.Add(child); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		static float scale = 1f;
		public static float timeScale { get { return scale; } set { scale = value; } }
		public static float time { get { return (float)EngineLoop.now; } }
		public static float deltaTime { get; internal set; }
		public static float smoothDeltaTime { get; internal set; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static void LoadLevel(string name) { EngineLoop.pendingLoad = name; }
		public static void Quit() { EngineLoop.QuitRequested = true; EngineLoop.Out.WriteLine("quit"); }
		public static void OpenURL(string url) { EngineLoop.Out.WriteLine("open url: " + url); }
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Debug
	{
		public static void Log(object message) { EngineLoop.Out.WriteLine("log: " + message); }
	}
}
