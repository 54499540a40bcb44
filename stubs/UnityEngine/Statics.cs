// Stand-in for the Unity engine's static services: Time, Screen, Input, PlayerPrefs (kept in a
// file), Application (scene loads handed to the host's builders), Resources, quality and render
// settings, immediate-mode GUI, WWW (real HTTP through the framework's client), Debug, Physics
// (box overlaps and ray casts), and the attributes the scripts carry.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime, time, timeScale = 1;
		public static int frameCount;
		internal static void Reset() { deltaTime = time = 0; timeScale = 1; frameCount = 0; }
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
	}

	public enum KeyCode { None, Escape }

	/// <summary>Keys and axes fed by the host; a key pressed counts as down for one frame.</summary>
	public static class Input
	{
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
		public static void Press(KeyCode key) { down.Add(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		/// <summary>
		/// An axis the host never set reads 0, where Unity throws ArgumentException for an axis not
		/// set up in its input manager.
		/// </summary>
		public static float GetAxis(string name) { float v; return Axes.TryGetValue(name, out v) ? v : 0; }
		internal static void EndFrame() { down.Clear(); }
		internal static void Clear() { down.Clear(); Axes.Clear(); }
	}

	/// <summary>Saved settings, kept in a file (PLAYERPREFS_FILE, or player.prefs in the working folder).</summary>
	public static class PlayerPrefs
	{
		public static string Path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "player.prefs";
		static Dictionary<string, string> Load()
		{
			Dictionary<string, string> d = new Dictionary<string, string>();
			if (File.Exists(Path))
				foreach (string line in File.ReadAllLines(Path))
				{
					int tab = line.IndexOf('\t');
					if (tab > 0)
						d[line.Substring(0, tab)] = line.Substring(tab + 1);
				}
			return d;
		}
		static void Set(string key, string value)
		{
			Dictionary<string, string> d = Load();
			// Line breaks in a stored value become spaces because each entry is one line of the
			// file; Unity keeps the string exactly as given.
			d[key] = value.Replace("\n", " ");
			File.WriteAllLines(Path, d.Select(p => p.Key + "\t" + p.Value));
		}
		public static string GetString(string key) { string v; return Load().TryGetValue(key, out v) ? v : ""; }
		/// <summary>
		/// Values are stored without a type, so GetInt parses whatever string is saved:
		/// SetString("k", "5") followed by GetInt("k") gives 5. Unity keeps each key's type and
		/// returns 0 when an int is read from a string key.
		/// </summary>
		public static int GetInt(string key) { int n; return int.TryParse(GetString(key), out n) ? n : 0; }
		public static void SetString(string key, string value) { Set(key, value); }
		public static void SetInt(string key, int value) { Set(key, value.ToString()); }
	}

	public class AsyncOperation
	{
	}

	public static class Application
	{
		/// <summary>Loads the scene at the end of this frame, dropping all but DontDestroyOnLoad objects.</summary>
		public static void LoadLevel(string name) { Engine.PendingLoads.Add(new KeyValuePair<string, bool>(name, false)); }
		public static void LoadLevelAdditive(string name) { Engine.PendingLoads.Add(new KeyValuePair<string, bool>(name, true)); }
		/// <summary>Everything is local here, so every level is fully streamed.</summary>
		public static float GetStreamProgressForLevel(string name) { return 1; }
		public static void Quit() { Engine.QuitRequested = true; Engine.Output("quit"); }
	}

	public static class Resources
	{
		/// <summary>
		/// Nothing is unloaded, and the returned operation carries no progress or completion state;
		/// Unity frees assets that nothing references.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}

	public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }
	public static class QualitySettings
	{
		public static QualityLevel currentLevel = QualityLevel.Good;
	}

	public static class RenderSettings
	{
		static Material sky;
		public static Color ambientLight;
		public static Material skybox { get { return sky; } set { sky = value; if (value != null) Engine.Show("skybox", "skybox: " + value.name); } }
	}

	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image)
		{
			if (image != null)
				Engine.Event("drawn: " + image.name);
		}
	}

	public class GUILayoutOption { }
	/// <summary>A button is true once, in the frame after the host clicks the button with its text.</summary>
	public static class GUILayout
	{
		public static string Clicked;
		internal static string ClickNow;
		internal static void BeginFrame() { ClickNow = Clicked; }
		public static bool Button(string text, params GUILayoutOption[] options)
		{
			Engine.Event("button: " + text);
			if (ClickNow != text)
				return false;
			ClickNow = null;
			return true;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Event("log: " + message); }
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WWWForm
	{
		readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string name, string value) { fields.Add(new KeyValuePair<string, string>(name, value)); }
		public void AddField(string name, int value) { AddField(name, value.ToString()); }
		internal HttpContent Content() { return new FormUrlEncodedContent(fields); }
	}

	/// <summary>An HTTP request through the framework's client: a GET, or a POST of a form.</summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<HttpResponseMessage> request;
		string body, failure;
		bool finished;
		public string url;

		public WWW(string url) { this.url = url; request = client.GetAsync(url); }
		public WWW(string url, WWWForm form) { this.url = url; request = client.PostAsync(url, form.Content()); }

		/// <summary>The player waits on the reply here (a coroutine that yields this resumes only when it came).</summary>
		internal bool Wait()
		{
			if (finished)
				return true;
			try
			{
				HttpResponseMessage r = request.GetAwaiter().GetResult();
				body = r.Content.ReadAsStringAsync().GetAwaiter().GetResult();
				if (!r.IsSuccessStatusCode)
					failure = (int)r.StatusCode + " " + r.ReasonPhrase;
			}
			catch (Exception e)
			{
				failure = e.InnerException != null ? e.InnerException.Message : e.Message;
			}
			finished = true;
			return true;
		}
		public string text { get { Wait(); return body ?? ""; } }
		public string error { get { Wait(); return failure; } }
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	/// <summary>Box overlaps between colliders (trigger events) each fixed step, and ray casts against solid boxes.</summary>
	public static class Physics
	{
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
		internal static void Reset() { touching.Clear(); }

		static List<Collider> Colliders()
		{
			List<Collider> all = new List<Collider>();
			foreach (GameObject go in Engine.Objects.ToArray())
				if (go.active)
					foreach (Component c in go.components)
						if (c is Collider && ((Collider)c).enabled && !c.destroyed)
							all.Add((Collider)c);
			return all;
		}
		static bool Moves(Collider c) { return c is CharacterController || c.GetComponent<Rigidbody>() != null; }
		static bool Overlap(Collider a, Collider b)
		{
			Vector3 amin = a.Min, amax = a.Max, bmin = b.Min, bmax = b.Max;
			return amin.x <= bmax.x && amax.x >= bmin.x && amin.y <= bmax.y && amax.y >= bmin.y && amin.z <= bmax.z && amax.z >= bmin.z;
		}

		internal static void Step()
		{
			List<Collider> all = Colliders();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || !(Moves(a) || Moves(b)) || !Overlap(a, b))
						continue;
					Tuple<Collider, Collider> pair = Tuple.Create(a, b);
					now.Add(pair);
					string message = touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter";
					Send(a, b, message);
				}
			foreach (Tuple<Collider, Collider> gone in touching)
				if (!now.Contains(gone))
					Send(gone.Item1, gone.Item2, "OnTriggerExit");
			touching = now;
		}
		static void Send(Collider a, Collider b, string message)
		{
			if (!a.destroyed && !b.destroyed)
			{
				a.gameObject.SendMessage(message, b, SendMessageOptions.DontRequireReceiver);
				b.gameObject.SendMessage(message, a, SendMessageOptions.DontRequireReceiver);
			}
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			hit.distance = float.MaxValue;
			Vector3 d = direction.normalized;
			foreach (Collider c in Colliders())
			{
				// Triggers are always skipped here, while Unity's ray casts hit triggers by
				// default unless queriesHitTriggers is turned off.
				if (c.isTrigger)
					continue;
				Vector3 min = c.Min, max = c.Max;
				float near = 0, far = distance;
				int axisHit = -1;
				bool missed = false;
				for (int k = 0; k < 3 && !missed; k++)
				{
					if (Math.Abs(d[k]) < 1e-6f)
					{
						missed = origin[k] < min[k] || origin[k] > max[k];
						continue;
					}
					float t1 = (min[k] - origin[k]) / d[k], t2 = (max[k] - origin[k]) / d[k];
					if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
					if (t1 > near) { near = t1; axisHit = k; }
					far = Math.Min(far, t2);
					missed = near > far;
				}
				if (missed || near >= hit.distance || near == 0 && axisHit < 0)
					continue;
				hit.distance = near;
				hit.point = origin + d * near;
				hit.collider = c;
				Vector3 n = Vector3.zero;
				if (axisHit >= 0)
					n[axisHit] = d[axisHit] > 0 ? -1 : 1;
				hit.normal = n;
			}
			return hit.collider != null;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored, so AddComponent does not add the required component the way Unity
		/// does.
		/// </summary>
		public RequireComponent(Type type) { }
	}
}
