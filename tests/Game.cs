// Drives the game through the player (player/Session.cs) in a load context of its own, so that
// each game starts with fresh statics, as a new start of the player would.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Text.RegularExpressions;

public sealed class Game
{
	public readonly string PrefsFile;
	readonly Context context;
	readonly dynamic session;
	readonly StringWriter output = new StringWriter();

	public Game(string prefsFile = null)
	{
		PrefsFile = prefsFile ?? Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
		context = new Context();
		var player = context.LoadFromAssemblyPath(Path.Combine(Context.Dir, "player.dll"));
		session = Activator.CreateInstance(player.GetType("Session"), output, PrefsFile);
		session.Start();
	}

	// Runs the commands; returns what the player printed meanwhile.
	public string Run(params string[] commands)
	{
		// Output is only ever appended, so its length before the commands marks where their text
		// begins.
		int mark = output.GetStringBuilder().Length;
		foreach (var c in commands) session.Execute(c);
		return output.ToString().Substring(mark);
	}

	/// <summary>
	/// The quotes keep a path with spaces, such as one under "UI Root/", a single argument.
	/// </summary>
	public string Tap(string path) { return Run("tap \"" + path + "\""); }
	public string Output { get { return output.ToString(); } }
	/// <summary>
	/// The value starts after the key and the three characters printed between key and value. For
	/// key "Sound" it starts at index 8.
	/// </summary>
	public string Pref(string key) { return Run("prefs " + key).Trim().Substring(key.Length + 3); }
	public int IntPref(string key) { return int.Parse(Pref(key)); }
	public string Scene { get { return Run("scene").Trim().Substring("scene: ".Length); } }

	// The label text shown on the object at PATH (its own label).
	public string Label(string path)
	{
		// Only the first line, the object itself, is read. The greedy group runs to the last quote
		// on that line.
		var m = Regex.Match(Run("show " + path).Split('\n')[0], "label=\"(.*)\"");
		return m.Success ? m.Groups[1].Value : null;
	}
	/// <summary>
	/// A first line starting with "error" means no such object. "(off)" marks one that exists but
	/// is inactive.
	/// </summary>
	public bool Active(string path) { var first = Run("show " + path).Split('\n')[0]; return !first.StartsWith("error") && !first.Contains("(off)"); }

	/// <summary>
	/// Searches every assembly in this game's context. First throws when none has the type.
	/// </summary>
	public Type Type(string name) { return context.Assemblies.Select(a => a.GetType(name)).First(t => t != null); }
	public object Static(string type, string member)
	{
		var t = Type(type);
		var f = t.GetField(member, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
		// Fields are tried before properties. A member that is neither fails on the null property.
		return f != null ? f.GetValue(null) : t.GetProperty(member, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);
	}

	// A new start of the player on the same PlayerPrefs file.
	public Game Restart() { return new Game(PrefsFile); }

	sealed class Context : AssemblyLoadContext
	{
		public static readonly string Dir = Path.GetDirectoryName(typeof(Game).Assembly.Location);
		protected override Assembly Load(AssemblyName name)
		{
			// Only these three assemblies load anew per context. Returning null leaves every other
			// one to the default context, so xunit and framework types stay shared with the tests.
			if (name.Name == "Stubs" || name.Name == "Assembly-CSharp" || name.Name == "player")
				return LoadFromAssemblyPath(Path.Combine(Dir, name.Name + ".dll"));
			return null;
		}
	}
}
