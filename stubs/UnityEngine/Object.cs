// Stand-in for the Unity engine (UnityEngine.Object, GameObject, Component, Transform):
// a plain object tree with the find, component and activation rules of ../shared/DESIGN.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value ?? ""; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && destroyed; }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name; }

		public static T Instantiate<T>(T original) where T : Object
		{
			if (original is GameObject go) return Cloner.Clone(go) as T;
			if (original is Component c) return Cloner.Clone(c.gameObject).GetComponent(c.GetType()) as T;
			return (T)original.MemberwiseClone();
		}
		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (obj != null) EngineLoop.ScheduleDestroy(obj, t); }
		public static void DontDestroyOnLoad(Object target)
		{
			var go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keep = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal bool active = true, keep, asset;
		internal string tagName = "Untagged";
		internal readonly HashSet<string> lacks = new HashSet<string>();
		internal readonly List<Component> components = new List<Component>();
		readonly Transform tr;

		public GameObject(string name) : this(name, null) { }
		internal GameObject(string name, Transform parent)
		{
			tr = new Transform { go = this };
			components.Add(tr);
			base.name = name;
			Scene.Index(this);
			tr.SetParentRaw(parent);
		}

		public override string name { get { return base.name; } set { Scene.Unindex(this); base.name = value; Scene.Index(this); } }
		public Transform transform { get { return tr; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return !destroyed && active && !asset && (tr.parent == null || tr.parent.gameObject.activeInHierarchy); } }
		public string tag { get { return tagName; } set { tagName = value; } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy) Lifecycle.ActiveChanged(this, !was);
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			foreach (var c in components) if (type.IsInstanceOfType(c)) return c;
			// A missing component of a UnityEngine built-in type is added and returned here, so
			// GetComponent<AudioSource>() or audio is never null; Unity returns null when the
			// object has no such component.
			if (type.Assembly == typeof(Object).Assembly && !type.IsAbstract && typeof(Component).IsAssignableFrom(type))
				return AddComponent(type);
			return null;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(x => rc.type.IsInstanceOfType(x))) AddComponent(rc.type);
			if (activeInHierarchy && !EngineLoop.Building) Lifecycle.Wake(c);
			return c;
		}
		internal void RemoveComponent(Component c) { components.Remove(c); c.destroyed = true; }

		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>()
		{
			var list = new List<T>();
			foreach (var g in Scene.DepthFirst(this))
				if (g.activeInHierarchy) foreach (var c in g.components) if (c is T t) list.Add(t);
			return list.ToArray();
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }
		public void SendMessage(string methodName, object value)
		{
			// A name that no component answers is skipped without a word here, while Unity's
			// SendMessage, with its default RequireReceiver option, logs an error.
			foreach (var c in components.ToArray()) if (c is MonoBehaviour mb && !mb.destroyed) Messages.Send(mb, methodName, value);
		}

		public static GameObject Find(string name) { return Scene.Find(name); }
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// A tag no object carries gives an empty array here; Unity throws a UnityException
			// when the tag is not defined in the project's tag list.
			return Scene.AllObjects().Where(g => g.tagName == tag && g.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public AudioSource audio { get { return go.GetComponent<AudioSource>(); } }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
		public void SendMessage(string methodName) { go.SendMessage(methodName, null); }
		public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
	}

	public class Transform : Component
	{
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 local, scale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentT; }
			set
			{
				var world = position;
				bool was = go.activeInHierarchy;
				SetParentRaw(value);
				position = world;
				if (was != go.activeInHierarchy) Lifecycle.ActiveChanged(go, !was);
			}
		}
		internal void SetParentRaw(Transform p)
		{
			if (parentT != null) parentT.children.Remove(this); else Scene.roots.Remove(go);
			parentT = p;
			if (p != null) p.children.Add(this); else Scene.roots.Add(go);
		}
		public Transform root { get { return parentT == null ? this : parentT.root; } }
		public Vector3 localPosition { get { return local; } set { local = value; } }
		public Vector3 localScale { get { return scale; } set { scale = value; } }
		public Vector3 position
		{
			// World position is the plain sum of local positions up the parents, so a parent's
			// scale or rotation never changes its children's offsets, unlike Unity's Transform: a
			// parent at (2,0,0) with scale 2 and a child at local (1,0,0) puts the child at
			// (3,0,0) here, (4,0,0) in Unity.
			get { var p = parentT == null ? Vector3.zero : parentT.position; return new Vector3(p.x + local.x, p.y + local.y, p.z + local.z); }
			set { var p = parentT == null ? Vector3.zero : parentT.position; local = new Vector3(value.x - p.x, value.y - p.y, value.z - p.z); }
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public int GetSiblingIndex() { return parentT == null ? Scene.roots.IndexOf(go) : parentT.children.IndexOf(this); }

		// Walks direct children segment by segment, inactive ones included; a missing segment
		// is created on the spot as a blank child: the widget of the scene that is not written,
		// unless the scene says the object lacks that child (then null, as Unity's Find).
		public Transform Find(string path)
		{
			var t = this;
			foreach (var part in path.Split('/'))
			{
				if (t.Child(part) == null && t.go.lacks.Contains(part)) return null;
				t = t.Child(part) ?? new GameObject(part, t).transform;
			}
			return t;
		}
		internal Transform Child(string part)
		{
			foreach (var c in children) if (c.go.name == part && !c.destroyed) return c;
			return null;
		}
	}

	public class Behaviour : Component
	{
		internal bool on = true;
		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value) return;
				on = value;
				if (this is MonoBehaviour mb && go != null && go.activeInHierarchy && mb.awoken)
					Messages.Send(mb, value ? "OnEnable" : "OnDisable", null);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, Messages.Call(this, methodName) as IEnumerator); }
		public Coroutine StartCoroutine(string methodName, object value) { return StartCoroutine(methodName, Messages.Send(this, methodName, value) as IEnumerator); }
		public Coroutine StartCoroutine(IEnumerator routine) { return StartCoroutine(null, routine); }
		Coroutine StartCoroutine(string methodName, IEnumerator routine)
		{
			if (routine == null) return null;
			if (!go.activeInHierarchy)
			{
				Debug.Log("Coroutine couldn't be started because the game object '" + go.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { host = this, routine = routine, name = methodName };
			EngineLoop.Resume(co);
			return co;
		}
		public void StopCoroutine(string methodName) { EngineLoop.StopCoroutines(this, methodName); }
		public void Invoke(string methodName, float time) { EngineLoop.ScheduleInvoke(this, methodName, time); }
		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour host;
		internal IEnumerator routine;
		internal string name;
		internal double due;
		internal long frame;
		internal bool done;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	// Unity messages found by reflection, private ones included; a parameterless method
	// accepts a sent argument, and a missing receiver is no error.
	static class Messages
	{
		static readonly Dictionary<(Type, string), MethodInfo> cache = new Dictionary<(Type, string), MethodInfo>();

		internal static MethodInfo Lookup(Type type, string name)
		{
			if (cache.TryGetValue((type, name), out var m)) return m;
			for (var t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
			return cache[(type, name)] = m;
		}

		internal static object Call(MonoBehaviour target, string name) { return Send(target, name, null); }

		internal static object Send(MonoBehaviour target, string name, object value)
		{
			var m = Lookup(target.GetType(), name);
			if (m == null) return null;
			var ps = m.GetParameters();
			return Guard(target, () => m.Invoke(target, ps.Length == 0 ? null : new[] { value }));
		}

		internal static object Guard(Object context, Func<object> call)
		{
			try { return call(); }
			catch (Exception e)
			{
				while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
				var frame = e.StackTrace?.Split('\n').Select(s => s.Trim()).FirstOrDefault(s => !s.Contains("System.")) ?? "";
				EngineLoop.Out.WriteLine("exception: " + e.GetType().Name + ": " + e.Message + " (" + frame + ")");
				return null;
			}
		}
	}

	// Awake / OnEnable / OnDisable as objects become active or inactive in the hierarchy.
	static class Lifecycle
	{
		internal static void Wake(Component c)
		{
			if (!(c is MonoBehaviour mb) || mb.destroyed) return;
			if (!mb.awoken) { mb.awoken = true; Messages.Call(mb, "Awake"); }
			if (mb.on && !mb.destroyed && mb.go.activeInHierarchy) Messages.Call(mb, "OnEnable");
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			if (nowActive)
			{
				foreach (var c in go.components.ToArray()) if (go.activeInHierarchy) Wake(c);
				foreach (var t in go.transform.children.ToArray()) if (t.go.active) ActiveChanged(t.go, true);
			}
			else
			{
				foreach (var c in go.components.ToArray())
					if (c is MonoBehaviour mb && mb.awoken)
					{
						EngineLoop.StopCoroutines(mb, null);
						if (mb.on) Messages.Call(mb, "OnDisable");
					}
				foreach (var t in go.transform.children.ToArray()) if (t.go.active) ActiveChanged(t.go, false);
			}
		}
	}

	// The objects of the loaded scene: roots in creation order and an index by name.
	public static class Scene
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();
		static readonly Dictionary<string, List<GameObject>> byName = new Dictionary<string, List<GameObject>>();

		internal static void Index(GameObject g)
		{
			if (!byName.TryGetValue(g.name, out var l)) byName[g.name] = l = new List<GameObject>();
			l.Add(g);
		}
		internal static void Unindex(GameObject g) { if (byName.TryGetValue(g.name, out var l)) l.Remove(g); }

		public static IEnumerable<GameObject> Roots { get { return roots.ToArray(); } }

		public static IEnumerable<GameObject> DepthFirst(GameObject g)
		{
			yield return g;
			foreach (var c in g.transform.children.ToArray())
				foreach (var x in DepthFirst(c.go)) yield return x;
		}
		public static IEnumerable<GameObject> AllObjects() { return roots.ToArray().SelectMany(DepthFirst); }

		// "a/b/c": an object c whose parents are b then a, anywhere in the tree.
		public static GameObject Find(string path, bool activeOnly = true)
		{
			var parts = path.Split('/');
			if (!byName.TryGetValue(parts[parts.Length - 1], out var list)) return null;
			foreach (var g in list)
			{
				if (g.destroyed || g.transform.root.go.asset || (activeOnly && !g.activeInHierarchy)) continue;
				var t = g.transform;
				int i = parts.Length - 2;
				for (; i >= 0; i--) { t = t.parent; if (t == null || t.go.name != parts[i]) break; }
				if (i < 0) return g;
			}
			return null;
		}

		internal static void Forget(GameObject g)
		{
			foreach (var x in DepthFirst(g).ToList()) { x.destroyed = true; Unindex(x); foreach (var c in x.components) c.destroyed = true; }
			if (g.transform.parentT != null) g.transform.parentT.children.Remove(g.transform); else roots.Remove(g);
		}
	}

	// Instantiate: a deep copy of the hierarchy with its components and serialized field values;
	// references into the copied subtree point into the copy.
	static class Cloner
	{
		internal static GameObject Clone(GameObject original)
		{
			var map = new Dictionary<Object, Object>();
			var copy = Copy(original, null, map);
			copy.name = original.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Key is Component src && !(src is Transform)) CopyFields(src, (Component)pair.Value, map);
			if (copy.activeInHierarchy) Lifecycle.ActiveChanged(copy, true);
			return copy;
		}

		static GameObject Copy(GameObject g, Transform parent, Dictionary<Object, Object> map)
		{
			var c = new GameObject(g.name, parent) { active = g.active, tagName = g.tagName };
			c.lacks.UnionWith(g.lacks);
			c.transform.localPosition = g.transform.localPosition;
			c.transform.localScale = g.transform.localScale;
			map[g] = c;
			map[g.transform] = c.transform;
			foreach (var comp in g.components)
			{
				if (comp is Transform) continue;
				var k = (Component)Activator.CreateInstance(comp.GetType(), true);
				k.go = c;
				c.components.Add(k);
				map[comp] = k;
			}
			foreach (var t in g.transform.children) Copy(t.go, c.transform, map);
			return c;
		}

		internal static IEnumerable<FieldInfo> Serialized(Type type)
		{
			for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsInitOnly && Serializable(f.FieldType)) yield return f;
		}

		static bool Serializable(Type t)
		{
			if (t.IsArray) return Serializable(t.GetElementType());
			if (t.IsGenericType) return t.GetGenericTypeDefinition() == typeof(List<>) && Serializable(t.GetGenericArguments()[0]);
			// Fields of custom classes or structs outside UnityEngine are not copied, so a clone
			// keeps the values its field initializers give; Unity copies the fields of types
			// marked [Serializable] into the instance.
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || (t.IsValueType && t.Namespace == "UnityEngine");
		}

		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			if (src is Behaviour b) ((Behaviour)dst).on = b.on;
			foreach (var f in Serialized(src.GetType())) f.SetValue(dst, Map(f.GetValue(src), map));
		}

		static object Map(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
			if (v is Array a)
			{
				var r = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) r.SetValue(Map(a.GetValue(i), map), i);
				return r;
			}
			if (v is IList l && v.GetType().IsGenericType)
			{
				var r = (IList)Activator.CreateInstance(v.GetType());
				foreach (var x in l) r.Add(Map(x, map));
				return r;
			}
			return v;
		}
	}
}
