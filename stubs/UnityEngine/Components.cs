// Stand-in for the Unity engine's built-in components and assets: renderer and material, audio,
// animation, GUI texture, particles, camera, colliders. They keep the state the game reads
// (what plays, for how long, what shows); art is a blank placeholder with a name and a length.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public Texture(string name) { this.name = name; }
	}
	public class Texture2D : Texture
	{
		public Texture2D(string name) : base(name) { }
	}
	public class Material : Object
	{
		public Material(string name) { this.name = name; }
	}
	public class AudioClip : Object
	{
		public float length;
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}
	public class AnimationClip : Object
	{
		public float length;
		public AnimationClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class Renderer : Component
	{
		bool isEnabled = true;
		Material current;
		public bool enabled
		{
			get { return isEnabled; }
			set { isEnabled = value; }
		}
		public Material material
		{
			get { return current; }
			set { current = value; if (value != null) Engine.Show("material " + GetInstanceID(), name + " wears " + value.name); }
		}
		internal override void Cloned() { if (current != null) material = current; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, playOnAwake = true;
		public float volume = 1;

		float playingFor = -1;
		List<float> oneShots = new List<float>();

		public bool isPlaying { get { return playingFor >= 0 || oneShots.Count > 0; } }
		internal void Awake() { if (playOnAwake && clip != null && enabled) Play(); }
		public void Play()
		{
			playingFor = 0;
			Heard(clip);
		}
		public void Stop() { playingFor = -1; oneShots.Clear(); }
		public void PlayOneShot(AudioClip c) { PlayOneShot(c, 1); }
		/// <summary>
		/// The volumeScale argument is ignored in this stub. Unity scales the one-shot's loudness
		/// by it.
		/// </summary>
		public void PlayOneShot(AudioClip c, float volumeScale)
		{
			if (c == null)
				return;
			oneShots.Add(c.length);
			Heard(c);
		}
		void Heard(AudioClip c)
		{
			if (c != null)
				Engine.Output("sound: " + c.name + (volume <= 0 ? " (silent)" : ""));
		}
		internal override void Tick(float dt)
		{
			if (playingFor >= 0)
			{
				playingFor += dt;
				if (clip == null || playingFor >= clip.length)
					playingFor = loop && clip != null ? playingFor - clip.length : -1;
			}
			for (int i = 0; i < oneShots.Count; i++)
				if ((oneShots[i] -= dt) <= 0)
					oneShots.RemoveAt(i--);
		}
		internal override void Cloned()
		{
			oneShots = new List<float>();
			playingFor = -1;
		}
	}

	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

	public class AnimationState
	{
		public string name;
		public float speed = 1, time, length = 1, weight;
		public int layer;
		public WrapMode wrapMode = WrapMode.Default;
		public bool enabled;
		public AnimationClip clip;
	}

	/// <summary>Animation states by name; a state named before the scene gave it a clip gets a one-second placeholder.</summary>
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public WrapMode wrapMode = WrapMode.Default;
		public AnimationClip clip;

		public void AddClip(AnimationClip c, string name)
		{
			AnimationState s = this[name];
			s.clip = c;
			s.length = c.length;
		}
		/// <summary>
		/// In this stub, an unknown name creates and stores a new state. Unity's indexer returns
		/// null for a name it has no state for.
		/// </summary>
		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s))
					states[name] = s = new AnimationState { name = name };
				return s;
			}
		}
		public bool isPlaying { get { foreach (AnimationState s in states.Values) if (s.enabled) return true; return false; } }
		public bool IsPlaying(string name) { AnimationState s; return states.TryGetValue(name, out s) && s.enabled; }
		public bool Play() { return clip != null && Play(clip.name); }
		public bool Play(string name) { return Play(name, PlayMode.StopSameLayer); }
		public bool Play(string name, PlayMode mode)
		{
			AnimationState s = this[name];
			foreach (AnimationState o in states.Values)
				if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer))
					o.enabled = false;
			if (!s.enabled || s.wrapMode != WrapMode.Loop && wrapMode != WrapMode.Loop)
				s.time = s.speed < 0 ? s.length : 0;
			s.enabled = true;
			s.weight = 1;
			// In this stub, Play always returns true, even when the state has no clip. Unity
			// returns false when the animation can't be played.
			return true;
		}
		/// <summary>
		/// In this stub, CrossFade switches to the state at once, like Play. Unity blends from the
		/// current animation over a fade length.
		/// </summary>
		public void CrossFade(string name) { Play(name); }
		public void Stop() { foreach (AnimationState s in states.Values) { s.enabled = false; s.time = 0; } }
		internal override void Tick(float dt)
		{
			foreach (AnimationState s in states.Values)
			{
				if (!s.enabled)
					continue;
				s.time += dt * s.speed;
				WrapMode mode = s.wrapMode == WrapMode.Default ? wrapMode : s.wrapMode;
				bool ended = s.speed >= 0 ? s.time >= s.length : s.time <= 0;
				if (ended && mode == WrapMode.Loop)
					s.time = Mathf.Repeat(s.time, s.length);
				else if (ended && mode != WrapMode.ClampForever)
				{
					s.enabled = false;
					s.time = 0;
				}
			}
		}
		internal override void Cloned()
		{
			Dictionary<string, AnimationState> copy = new Dictionary<string, AnimationState>();
			foreach (AnimationState s in states.Values)
				copy[s.name] = new AnimationState { name = s.name, speed = s.speed, length = s.length, layer = s.layer, wrapMode = s.wrapMode, clip = s.clip };
			states = copy;
		}
	}

	public class GUITexture : Behaviour
	{
		Texture current;
		public Color color = Color.white;
		public Texture texture
		{
			get { return current; }
			set { current = value; Engine.Show("guitexture " + GetInstanceID(), name + " shows " + (value == null ? "nothing" : value.name)); }
		}
		internal override void Cloned() { if (current != null) texture = current; }
	}

	public class ParticleSystem : Component
	{
		public float duration = 1, time;
		public bool loop, playOnAwake = true;
		bool playing;
		internal void Awake() { if (playOnAwake) Play(); }
		public void Play() { playing = true; time = 0; }
		public bool IsAlive() { return playing; }
		internal override void Tick(float dt)
		{
			if (playing && (time += dt) >= duration && !loop)
				playing = false;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60, depth;
		/// <summary>The first enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.Objects)
					if (go.tag == "MainCamera" && go.active)
					{
						Camera c = go.camera;
						if (c != null && c.enabled)
							return c;
					}
				return null;
			}
		}
		/// <summary>A point on the screen (pixels) at a distance z in front of the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float h = 2 * p.z * (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2), w = h * Screen.width / Screen.height;
			Vector3 local = new Vector3((p.x / Screen.width - 0.5f) * w, (p.y / Screen.height - 0.5f) * h, p.z);
			return transform.TransformPoint(local);
		}
	}

	/// <summary>A box collider: size and center in the object's space, scaled by its localScale.</summary>
	public class Collider : Component
	{
		public Vector3 size = Vector3.one, center;
		public bool isTrigger, enabled = true;
		internal Vector3 Min { get { return transform.position + center - Half; } }
		internal Vector3 Max { get { return transform.position + center + Half; } }
		Vector3 Half { get { return Vector3.Scale(size, transform.localScale) * 0.5f; } }
	}
	public class BoxCollider : Collider { }

	/// <summary>Marks a collider's object as moving, for trigger events.</summary>
	public class Rigidbody : Component { }

	public class CharacterController : Collider
	{
		/// <summary>
		/// In this stub, SimpleMove applies no gravity and always returns true. Unity applies
		/// gravity and returns whether the controller is grounded.
		/// </summary>
		public bool SimpleMove(Vector3 speed)
		{
			transform.position += new Vector3(speed.x, 0, speed.z) * Time.deltaTime;
			return true;
		}
	}
}

namespace UnityEngine
{
	public class GUISkin : Object { }
}
