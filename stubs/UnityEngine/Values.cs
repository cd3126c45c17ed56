// Stand-in for Unity's value types and static services (Vector2/3, Color, Random, Input, Screen).
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0f) { }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static float Distance(Vector3 a, Vector3 b)
		{
			float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
			return (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
		}
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float d = Distance(current, target);
			if (d <= maxDistanceDelta || d == 0f) return target;
			float k = maxDistanceDelta / d;
			return new Vector3(current.x + (target.x - current.x) * k, current.y + (target.y - current.y) * k, current.z + (target.z - current.z) * k);
		}
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1f; }
	}

	public static class Random
	{
		static readonly System.Random rng = new System.Random();
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase { get; internal set; }
		public Vector2 deltaPosition { get; internal set; }
	}

	// No touches on this host; the Escape key is the player's `back`.
	public static class Input
	{
		public static Vector3 mousePosition { get { return Vector3.zero; } }
		public static int touchCount { get { return 0; } }
		public static Touch GetTouch(int index) { throw new ArgumentException("Index out of bounds."); }
		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && EngineLoop.backFrame == EngineLoop.FrameCount; }
	}
}
