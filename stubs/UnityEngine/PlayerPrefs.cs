// Stand-in for Unity's PlayerPrefs: int and string values kept in a text file between runs
// (the file named by PLAYERPREFS, else playerprefs.txt in the working folder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;
		static bool dirty;
		public static string path = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";

		static Dictionary<string, object> All
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (File.Exists(path))
					foreach (var line in File.ReadAllLines(path))
					{
						var p = line.Split('\t');
						if (p.Length != 3) continue;
						values[Unescape(p[0])] = p[1] == "int" ? (object)int.Parse(p[2]) : Unescape(p[2]);
					}
				return values;
			}
		}

		public static int GetInt(string key) { return All.TryGetValue(key, out var v) && v is int i ? i : 0; }
		public static string GetString(string key) { return All.TryGetValue(key, out var v) && v is string s ? s : ""; }
		public static bool HasKey(string key) { return All.ContainsKey(key); }
		public static void SetInt(string key, int value) { All[key] = value; dirty = true; }
		public static void SetString(string key, string value) { All[key] = value ?? ""; dirty = true; }
		public static void DeleteKey(string key) { dirty |= All.Remove(key); }

		// Written at the end of each frame that changed a value.
		public static void Flush()
		{
			if (!dirty) return;
			dirty = false;
			File.WriteAllLines(path, All.OrderBy(p => p.Key, StringComparer.Ordinal)
				.Select(p => Escape(p.Key) + "\t" + (p.Value is int ? "int\t" + p.Value : "string\t" + Escape((string)p.Value))));
		}

		public static string Describe(string key) { return All.TryGetValue(key, out var v) ? v.ToString() : "(none)"; }
		public static IEnumerable<string> Keys { get { return All.Keys.OrderBy(k => k, StringComparer.Ordinal).ToList(); } }

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }
		static string Unescape(string s) { return s.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\"); }
	}
}
