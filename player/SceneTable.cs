// The scene table (scenes.txt): the scenes are not Unity files; each line is one object a scene
// holds:  scene <TAB> path <TAB> flags <TAB> components <TAB> fields
//   flags:      "-", or a comma list of: off (inactive), prefab (not in the scene; instantiated), tag=NAME,
//               lacks=NAME (the object has no child NAME: Transform.Find gives null for it)
//   components: "-", or a comma list of type names (the game's scripts, engine and NGUI components)
//   fields:     "name=value" or "Type.name=value", separated by ";"; lists and arrays take "a,b,c",
//               vectors "x y z"; objects are paths ("UI Root/Panel/ok"), prefabs their names,
//               sprites and clips blank assets of the given name. "name[i].member=value" sets a
//               member of element i of an array of a serializable class (the array grows to fit).
// A public reference field still null afterwards is linked to the scene object of the same name,
// else gets a blank placeholder (a child object, sprite or clip named after the field).
// A reference set to "none" stays empty (None in the Inspector): neither linked nor given a placeholder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public class SceneTable
{
	readonly List<string[]> lines = new List<string[]>();
	readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
	readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
	readonly TextWriter output;

	public SceneTable(string path, TextWriter output)
	{
		this.output = output;
		foreach (var raw in File.ReadAllLines(path))
			if (raw.Trim().Length > 0 && !raw.StartsWith("#")) lines.Add(raw.Split('\t'));
		foreach (var asm in new[] { typeof(GameObject).Assembly, typeof(gamelogic_engine).Assembly })
			foreach (var t in asm.GetTypes())
				if (!types.ContainsKey(t.Name) && typeof(Component).IsAssignableFrom(t)) types[t.Name] = t;
	}

	public bool Build(string scene)
	{
		prefabs.Clear();
		var rows = lines.Where(l => l[0] == scene).ToList();
		var built = new List<(GameObject go, string[] row, List<Component> added)>();
		foreach (var row in rows) { var added = new List<Component>(); built.Add((Create(row, added), row, added)); }
		foreach (var (go, row, added) in built) Assign(go, added, Column(row, 4));
		foreach (var (go, row, _) in built.ToList())
			foreach (var c in go.GetComponents<MonoBehaviour>()) Complete(c, Column(row, 4).Split(';').Select(s => s.Trim()).ToList());
		return rows.Count > 0;
	}

	static string Column(string[] row, int i) { return row.Length > i && row[i].Trim() != "-" ? row[i].Trim() : ""; }

	// A row adds the components it lists (a second row of the same object can add a second
	// UIButtonMessage, as a button wired to two methods has); its fields go to those first.
	GameObject Create(string[] row, List<Component> added)
	{
		var path = Column(row, 1);
		var flags = Column(row, 2).Split(',').Select(f => f.Trim()).Where(f => f.Length > 0).ToList();
		var parts = path.Split(new[] { '/' }, 2);
		GameObject go;
		if (flags.Contains("prefab") && parts.Length == 1)
		{
			go = new GameObject(path);
			EngineLoop.MarkAsset(go);
			prefabs[path] = go;
		}
		else
		{
			var root = prefabs.TryGetValue(parts[0], out var p) ? p : Scene.Roots.LastOrDefault(r => r.name == parts[0]) ?? new GameObject(parts[0]);
			go = parts.Length == 1 ? root : root.transform.Find(parts[1]).gameObject;
		}
		foreach (var f in flags)
		{
			if (f == "off") go.SetActive(false);
			else if (f.StartsWith("tag=")) go.tag = f.Substring(4);
			else if (f.StartsWith("lacks=")) EngineLoop.MarkLacking(go, f.Substring(6));
		}
		foreach (var name in Column(row, 3).Split(',').Select(n => n.Trim()).Where(n => n.Length > 0))
		{
			if (!types.TryGetValue(name, out var t)) { output.WriteLine("error: scene table: no component type " + name); continue; }
			added.Add(go.GetComponents<Component>().FirstOrDefault(c => c.GetType() == t && !added.Contains(c)) is Component had && !typeof(UIButtonMessage).IsAssignableFrom(t) ? had : go.AddComponent(t));
		}
		return go;
	}

	void Assign(GameObject go, List<Component> added, string fields)
	{
		foreach (var setting in fields.Split(';').Select(s => s.Trim()).Where(s => s.Length > 0))
		{
			int eq = setting.IndexOf('=');
			var key = setting.Substring(0, eq).Trim();
			var value = setting.Substring(eq + 1).Trim();
			string typeName = null, member = key, element = null;
			int dot = key.IndexOf('.'), index = 0;
			if (dot > 0 && !key.Substring(0, dot).Contains('[')) { typeName = key.Substring(0, dot); member = key.Substring(dot + 1); }
			if (member.Contains('['))
			{
				index = int.Parse(member.Substring(member.IndexOf('[') + 1, member.IndexOf(']') - member.IndexOf('[') - 1));
				element = member.Substring(member.IndexOf("].") + 2);
				member = member.Substring(0, member.IndexOf('['));
			}
			bool done = false;
			foreach (var c in added.Concat(go.GetComponents<Component>().Except(added)))
			{
				if (typeName != null && c.GetType().Name != typeName) continue;
				var f = c.GetType().GetField(member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				var p = f == null ? c.GetType().GetProperty(member, BindingFlags.Instance | BindingFlags.Public) : null;
				if (f == null && (p == null || !p.CanWrite)) continue;
				if (element != null) SetElement(c, f, index, element, value);
				else
				{
					var v = Parse(f != null ? f.FieldType : p.PropertyType, value);
					if (f != null) f.SetValue(c, v); else p.SetValue(c, v);
				}
				done = true;
				break;
			}
			if (!done) output.WriteLine("error: scene table: " + go.name + " has no field " + key);
		}
	}

	void SetElement(Component c, FieldInfo f, int index, string member, string value)
	{
		var et = f.FieldType.GetElementType();
		var old = (Array)f.GetValue(c);
		var arr = Array.CreateInstance(et, Math.Max(index + 1, old == null ? 0 : old.Length));
		if (old != null) Array.Copy(old, arr, old.Length);
		for (int i = 0; i < arr.Length; i++) if (arr.GetValue(i) == null) arr.SetValue(Activator.CreateInstance(et), i);
		var ef = et.GetField(member);
		ef.SetValue(arr.GetValue(index), Parse(ef.FieldType, value));
		f.SetValue(c, arr);
	}

	object Parse(Type t, string s)
	{
		if (s == "none" && !t.IsValueType && t != typeof(string)) return null;
		if (t == typeof(string)) return s;
		if (t.IsEnum) return Enum.Parse(t, s);
		if (t.IsPrimitive) return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
		if (t == typeof(Vector3) || t == typeof(Vector2) || t == typeof(Color))
		{
			var n = s.Split(' ').Where(x => x.Length > 0).Select(x => float.Parse(x, CultureInfo.InvariantCulture)).Concat(new[] { 0f, 0f, 0f }).ToArray();
			if (t == typeof(Vector2)) return new Vector2(n[0], n[1]);
			return t == typeof(Color) ? (object)new Color(n[0], n[1], n[2]) : new Vector3(n[0], n[1], n[2]);
		}
		if (t.IsArray || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)))
		{
			var et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
			var items = s.Length == 0 ? new string[0] : s.Split(',').Select(x => x.Trim()).ToArray();
			var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(et));
			foreach (var item in items) list.Add(Parse(et, item));
			if (!t.IsArray) return list;
			var arr = Array.CreateInstance(et, list.Count);
			list.CopyTo(arr, 0);
			return arr;
		}
		if (t == typeof(GameObject)) return Resolve(s);
		if (typeof(Component).IsAssignableFrom(t)) return Resolve(s)?.GetComponent(t);
		if (typeof(Object).IsAssignableFrom(t)) return EngineLoop.CreateAsset(t, s);
		throw new ArgumentException("scene table: cannot set a " + t.Name);
	}

	GameObject Resolve(string path)
	{
		if (prefabs.TryGetValue(path, out var p)) return p;
		var go = Scene.Find(path, false);
		if (go != null) return go;
		var parts = path.Split(new[] { '/' }, 2);
		var root = prefabs.TryGetValue(parts[0], out p) ? p : Scene.Roots.LastOrDefault(r => r.name == parts[0]);
		if (root != null && parts.Length == 2) return root.transform.Find(parts[1]).gameObject;
		output.WriteLine("error: scene table: no object " + path);
		return null;
	}

	// Unity never leaves a serialized array, list or string null; references the table leaves
	// unset meet the scene object of their name, else a blank placeholder.
	void Complete(MonoBehaviour c, List<string> settings)
	{
		var t = c.GetType();
		if (t.Assembly != typeof(gamelogic_engine).Assembly) return;
		for (var bt = t; bt != typeof(MonoBehaviour); bt = bt.BaseType)
			foreach (var f in bt.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
			{
				var v = f.GetValue(c);
				if (v is Object o ? o != null : v != null) continue;
				if (settings.Any(s => s == f.Name + "=none" || s.EndsWith("." + f.Name + "=none"))) continue;
				var ft = f.FieldType;
				if (ft == typeof(string)) f.SetValue(c, "");
				else if (ft.IsArray) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
				else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(ft));
				else if (ft == typeof(GameObject) || (typeof(Component).IsAssignableFrom(ft) && ft.Assembly == typeof(GameObject).Assembly))
				{
					var go = Scene.Find(f.Name, false) ?? c.transform.Find(f.Name).gameObject;
					f.SetValue(c, ft == typeof(GameObject) ? go : (object)go.GetComponent(ft));
				}
				else if (typeof(Object).IsAssignableFrom(ft) && !typeof(Component).IsAssignableFrom(ft)) f.SetValue(c, EngineLoop.CreateAsset(ft, f.Name));
			}
	}
}
