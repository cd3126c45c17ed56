// The player: loads scene "engine" from the scene table, runs frames of 1/30 s of game time,
// and takes the player's taps as typed commands (see README.md).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

public class Session
{
	readonly TextWriter output;

	public Session(TextWriter output, string prefsPath)
	{
		this.output = output;
		// Ad and exception lines from the stubs are written to EngineLoop.Out, so it points at
		// this output before any scene code can run.
		EngineLoop.Out = output;
		if (prefsPath != null) PlayerPrefs.path = prefsPath;
		// scenes.txt is looked up beside this assembly, not in the working directory, so the
		// player finds it wherever it is started from.
		var table = new SceneTable(Path.Combine(Path.GetDirectoryName(typeof(Session).Assembly.Location), "scenes.txt"), output);
		EngineLoop.SceneBuilder = table.Build;
	}

	public bool Quit { get { return EngineLoop.QuitRequested; } }

	public void Start()
	{
		EngineLoop.Boot("engine");
		EngineLoop.Step();
	}

	// Runs one command; false once the player has quit.
	public bool Execute(string line)
	{
		var words = Split(line);
		// Blank lines and lines whose first word starts with # are skipped without running a frame
		// or flushing prefs.
		if (words.Count == 0 || words[0].StartsWith("#")) return !Quit;
		// rest is the line after the first word, trimmed, with quotes at its ends removed: for tap
		// "Canvas/Play Button" it is Canvas/Play Button.
		var rest = line.Trim().Substring(words[0].Length).Trim().Trim('"');
		switch (words[0])
		{
			case "wait":
				double seconds = double.Parse(rest, System.Globalization.CultureInfo.InvariantCulture);
				// Seconds become whole frames by rounding: with frames of 1/30 s, wait 0.5 runs 15
				// Steps and wait 0.01 runs none; the loop stops early once a frame quits.
				for (long i = (long)Math.Round(seconds / EngineLoop.FrameTime); i > 0 && !Quit; i--) EngineLoop.Step();
				break;
			case "tap": Tap(rest); break;
			case "press":
				if (words.Count < 3) { output.WriteLine("error: press PATH METHOD [BUTTON]"); break; }
				Press(words[1], words[2], words.Count > 3 ? words[3] : null);
				break;
			case "back": EngineLoop.PressBack(); EngineLoop.Step(); break;
			case "show":
				var go = Scene.Find(rest, false);
				if (go == null) output.WriteLine("error: no object " + rest); else Show(go, 0);
				break;
			case "prefs":
				foreach (var key in rest.Length > 0 ? new[] { rest } : PlayerPrefs.Keys)
					output.WriteLine(key + " = " + PlayerPrefs.Describe(key));
				break;
			case "scene": output.WriteLine("scene: " + Application.loadedLevelName); break;
			case "quit": Application.Quit(); break;
			default: output.WriteLine("error: unknown command " + words[0]); break;
		}
		// Prefs are flushed after every command that reached the switch, errors and unknown
		// commands included.
		PlayerPrefs.Flush();
		return !Quit;
	}

	// A tap on an active object: OnMouseDown and NGUI's OnClick, unless its collider is disabled.
	void Tap(string path)
	{
		var go = GameObject.Find(path);
		if (go == null) { output.WriteLine("error: no active object " + path); return; }
		var colliders = go.GetComponents<Collider>().Select(c => c.enabled).Concat(go.GetComponents<Collider2D>().Select(c => c.enabled)).ToList();
		// A tap is refused only when the object has colliders and every one of them is off; an
		// object with no collider at all still takes the tap.
		if (colliders.Count > 0 && !colliders.Any(on => on)) { output.WriteLine("tap ignored: collider of " + path + " is disabled"); return; }
		go.SendMessage("OnMouseDown");
		go.SendMessage("OnClick");
		EngineLoop.Step();
	}

	// A button the scene would wire: METHOD is sent to the object at PATH with the button object.
	void Press(string path, string method, string buttonPath)
	{
		var target = GameObject.Find(path);
		if (target == null) { output.WriteLine("error: no active object " + path); return; }
		GameObject button = null;
		if (buttonPath != null && (button = GameObject.Find(buttonPath)) == null) { output.WriteLine("error: no active object " + buttonPath); return; }
		// SendMessage ignores a missing receiver, so this check is what turns a misspelled METHOD
		// into an error instead of a silent no-op.
		if (!target.GetComponents<MonoBehaviour>().Any(c => HasMethod(c.GetType(), method))) { output.WriteLine("error: no " + method + " on " + path); return; }
		target.SendMessage(method, button);
		EngineLoop.Step();
	}

	static bool HasMethod(Type t, string name)
	{
		// DeclaredOnly plus the walk up BaseType finds private methods declared in base classes,
		// which one GetMethods call on the derived type would miss.
		for (; t != null; t = t.BaseType)
			if (t.GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly).Any(m => m.Name == name)) return true;
		return false;
	}

	void Show(GameObject go, int depth)
	{
		// Children are indented two spaces per level; (off) marks an object switched off itself,
		// not one hidden by an inactive parent.
		var line = new StringBuilder(new string(' ', depth * 2) + go.name + (go.activeSelf ? "" : " (off)"));
		foreach (var c in go.GetComponents<Component>())
		{
			// Each component is described only by the first branch its type matches; colliders
			// appear only when disabled and an Animator only once it has a state.
			if (c is UILabel l) line.Append(" label=\"" + l.text + "\"");
			else if (c is UI2DSprite s) line.Append(" sprite=" + (s.sprite2D != null ? s.sprite2D.name : "none") + (s.enabled ? "" : "(disabled)") + (s.fillAmount < 1f ? " fill=" + s.fillAmount.ToString("0.##") : ""));
			else if (c is SpriteRenderer r) line.Append(" sprite=" + (r.sprite != null ? r.sprite.name : "none") + (r.enabled ? "" : "(hidden)"));
			else if (c is TextMesh t) line.Append(" text=\"" + t.text + "\"");
			else if (c is Animator a && a.state != "") line.Append(" anim=" + a.state);
			else if (c is Animation an && an.playing != null) line.Append(" animation=" + an.playing);
			else if (c is AudioSource au)
			{
				if (au.clip != null) line.Append(" music=" + au.clip.name + (au.isPlaying ? " at " + au.time.ToString("0") + "s" : "(stopped)"));
				if (au.lastOneShot != null) line.Append(" sound=" + au.lastOneShot.name);
			}
			else if (c is Collider col && !col.enabled) line.Append(" collider=off");
			else if (c is Collider2D col2 && !col2.enabled) line.Append(" collider=off");
		}
		output.WriteLine(line.ToString());
		for (int i = 0; i < go.transform.childCount; i++) Show(go.transform.GetChild(i).gameObject, depth + 1);
	}

	/// <summary>
	/// Quotes toggle a run in which spaces are kept and are themselves dropped: press "A B" Go
	/// gives press, A B, Go, and "" alone gives one empty word.
	/// </summary>
	static List<string> Split(string line)
	{
		var words = new List<string>();
		var cur = new StringBuilder();
		bool quoted = false, any = false;
		foreach (var ch in line)
		{
			if (ch == '"') { quoted = !quoted; any = true; }
			else if (char.IsWhiteSpace(ch) && !quoted) { if (any) words.Add(cur.ToString()); cur.Clear(); any = false; }
			else { cur.Append(ch); any = true; }
		}
		if (any) words.Add(cur.ToString());
		return words;
	}
}
