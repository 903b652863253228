// Stands in for the Unity engine's components and assets: they hold their state and print what a player would see or hear.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object {}

	public sealed class Texture2D : Texture {}

	public class Material : Object
	{
		internal Renderer owner;
		Texture texture;
		internal Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();

		public Texture mainTexture {
			get { return texture; }
			set {
				if (texture != value && owner != null) Engine.Show("texture", owner, value == null ? "none" : value.name);
				texture = value;
			}
		}

		public Vector2 mainTextureOffset { get; set; }

		public void SetVector(string propertyName, Vector4 vector) { vectors[propertyName] = vector; }

		internal Material Copy()
		{
			Material m = (Material)MemberwiseClone();
			m.vectors = new Dictionary<string, Vector4>(vectors);
			return m;
		}
	}

	public class Renderer : Component
	{
		Material ownMaterial;

		public Material material {
			get {
				if (ownMaterial == null) ownMaterial = new Material();
				ownMaterial.owner = this;
				return ownMaterial;
			}
		}

		public bool enabled { get; set; } = true;

		internal override Component Copy()
		{
			Renderer r = (Renderer)base.Copy();
			if (ownMaterial != null) {
				r.ownMaterial = ownMaterial.Copy();
			}
			return r;
		}
	}

	public sealed class AnimationClip : Object
	{
		public float length { get { return Animation.LengthOf(name); } }
	}

	public sealed class Animation : Behaviour
	{
		// Set by the scene table: clip lengths, and where a clip leaves its object (local position).
		public static Dictionary<string, float> lengths = new Dictionary<string, float>();
		public static Dictionary<string, Vector3> ends = new Dictionary<string, Vector3>();
		internal string defaultClip = "default";
		internal string current;
		internal float startTime;

		internal static float LengthOf(string clipName)
		{
			return clipName != null && lengths.ContainsKey(clipName) ? lengths[clipName] : 1;
		}

		public AnimationClip clip { get { return new AnimationClip { name = defaultClip }; } }

		public bool Play() { return Play(defaultClip); }

		public bool Play(string animationName)
		{
			if (!IsPlaying(animationName)) Engine.Show("clip", this, animationName);
			current = animationName;
			startTime = Time.time;
			if (!Engine.animations.Contains(this)) Engine.animations.Add(this);
			return true;
		}

		/// <summary>
		/// fadeLength is ignored and the clip starts at once, whereas Unity blends into it over
		/// that many seconds.
		/// </summary>
		public void CrossFade(string animationName, float fadeLength) { Play(animationName); }

		public void Stop() { current = null; }

		public bool IsPlaying(string animationName)
		{
			return current == animationName && Time.time < startTime + LengthOf(current);
		}

		// Called each frame by the loop: a clip that has run its length ends, and leaves its object where the table says.
		internal bool Tick()
		{
			if (current == null || destroyed) return false;
			if (Time.time < startTime + LengthOf(current)) return true;
			if (ends.ContainsKey(current)) transform.localPosition = ends[current];
			current = null;
			return false;
		}
	}

	public sealed class ParticleSystem : Component
	{
		public bool enableEmission { get; set; } = true;
	}

	public class AudioClip : Object
	{
		public float length { get; set; } = 1;
	}

	public sealed class AudioSource : Behaviour
	{
		public static List<string> played = new List<string>();
		public float volume { get; set; } = 1;
		public AudioClip clip { get; set; }
		float endTime = -1;

		public bool isPlaying { get { return endTime >= 0 && Time.time < endTime; } }

		public void Play()
		{
			string n = clip == null ? "none" : clip.name;
			played.Add(n);
			endTime = Time.time + (clip == null ? 0 : clip.length);
			Engine.Show("sound", this, n);
		}

		public void Stop() { endTime = -1; }
	}

	public sealed class TextMesh : Component
	{
		string shown = "";

		public string text {
			get { return shown; }
			set {
				if (shown != value) Engine.Show("text", this, value);
				shown = value;
			}
		}
	}

	public sealed class Camera : Behaviour
	{
		static Camera mainCamera;

		public static Camera main {
			get {
				// When no camera exists, one is made and kept across loads; Unity instead returns
				// the first enabled camera tagged MainCamera, or null.
				if (!mainCamera) {
					GameObject g = new GameObject("Main Camera");
					g.keep = true;
					mainCamera = g.AddComponent<Camera>();
				}
				return mainCamera;
			}
		}

		public float orthographicSize { get; set; } = 360;
		/// <summary>
		/// The screen is a fixed 1280 by 720, whereas Unity reports the real pixel size of the
		/// camera's view.
		/// </summary>
		public float pixelWidth { get { return 1280; } }
		public float pixelHeight { get { return 720; } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 p = transform.position;
			return new Ray(new Vector3(p.x + position.x - pixelWidth / 2, p.y + position.y - pixelHeight / 2, p.z), new Vector3(0, 0, 1));
		}
	}

	public sealed class GUIStyle {}

	public static class GUI
	{
		// The keys typed since the last call are applied to the field's text; a backspace takes one character off.
		public static string TextField(Rect position, string text, GUIStyle style)
		{
			foreach (char c in Input.typed) {
				if (c == '\b') {
					if (text.Length > 0) text = text.Substring(0, text.Length - 1);
				} else {
					text += c;
				}
			}
			Input.typed = "";
			return text;
		}
	}

	public sealed class Event
	{
		internal static Event now = new Event();
		public static Event current { get { return now; } }
		public Vector2 delta { get; internal set; }
		public bool isMouse { get; internal set; }
	}
}
