// Stand-in for Unity's built-in components and assets: they hold the state the game sets,
// and the player's `show` reads it back. Nothing is drawn or played aloud.
namespace UnityEngine
{
	public class Sprite : Object { }
	public class AudioClip : Object { }

	public class Material : Object
	{
		public readonly System.Collections.Generic.Dictionary<string, float> floats = new System.Collections.Generic.Dictionary<string, float>();
		public void SetFloat(string name, float value) { floats[name] = value; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
		public string sortingLayerName = "Default";
		Material mat;
		public Material material { get { return mat ?? (mat = new Material()); } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}
	public class BoxCollider : Collider { }
	public class Collider2D : Behaviour { }
	public class BoxCollider2D : Collider2D { }

	public class Animator : Behaviour
	{
		public string state = "";
		public readonly System.Collections.Generic.Dictionary<string, bool> bools = new System.Collections.Generic.Dictionary<string, bool>();
		public void Play(string stateName) { state = stateName; }
		public void SetBool(string name, bool value) { bools[name] = value; }
	}

	// A clip's animation event (scene data: clipEvent, sent clipLength seconds after Play) is the
	// only part of playback the game's logic needs.
	public class Animation : Behaviour
	{
		public string playing;
		public string clipEvent;
		public float clipLength = 1f;
		public bool Play()
		{
			playing = "default";
			if (!string.IsNullOrEmpty(clipEvent)) EngineLoop.ScheduleMessage(gameObject, clipEvent, clipLength);
			return true;
		}
		/// <summary>
		/// A named Play schedules no clip event, unlike Unity.
		/// </summary>
		public bool Play(string animation) { playing = animation; return true; }
		public void Stop() { playing = null; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public bool isPlaying;
		public AudioClip lastOneShot;
		internal double playedAt;
		public void Play() { isPlaying = clip != null; playedAt = EngineLoop.now; }
		// The playing clip's position, in seconds since its last Play.
		public float time { get { return isPlaying ? (float)(EngineLoop.now - playedAt) : 0f; } }
		public void Stop() { isPlaying = false; }
		/// <summary>
		/// volumeScale is ignored and nothing plays, unlike Unity.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale) { lastOneShot = clip; }
	}

	// A blank particle system has nothing alive, so auto-destructing effects go away.
	public class ParticleSystem : Component
	{
		public bool IsAlive(bool withChildren) { return false; }
	}

	public class TextMesh : Component
	{
		public string text = "";
	}
}
