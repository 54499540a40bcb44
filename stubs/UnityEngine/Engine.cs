// Stand-in for the Unity engine's player loop: the scene's objects, Awake/Start/FixedUpdate/
// triggers/Update/coroutines/LateUpdate/OnGUI each frame, then destroys and scene loads, and the
// host's view of what the player would see and hear (Engine.Show). The host (player/) hands in
// the scene builders and drives the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FixedStep = 0.02f;
		internal static readonly List<GameObject> Scene = new List<GameObject>();
		static readonly List<Component> pendingAwake = new List<Component>();
		static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, string> shown = new Dictionary<string, string>();
		static HashSet<string> shownLastFrame = new HashSet<string>(), shownThisFrame = new HashSet<string>();
		/// <summary>Scene loads asked for this frame, in order, each with whether it is additive.</summary>
		internal static readonly List<KeyValuePair<string, bool>> PendingLoads = new List<KeyValuePair<string, bool>>();
		static int building;
		internal static bool BuildingPrefab;

		/// <summary>The builder of each scene, by name; handed in by the host.</summary>
		public static Dictionary<string, Action> SceneBuilders = new Dictionary<string, Action>();
		/// <summary>Where what the player sees and hears goes, a line at a time.</summary>
		public static Action<string> Output = Console.WriteLine;
		public static bool QuitRequested;
		public static string LoadedLevel = "";

		/// <summary>Drops every object (kept ones too) and all state: a new start of the program.</summary>
		public static void Reset()
		{
			Scene.Clear(); pendingAwake.Clear(); pendingDestroy.Clear(); shown.Clear();
			shownLastFrame.Clear(); shownThisFrame.Clear();
			PendingLoads.Clear(); QuitRequested = false; LoadedLevel = ""; building = 0; BuildingPrefab = false;
			Time.Reset(); Input.Clear(); GUILayout.Clicked = null; Physics.Reset();
		}

		/// <summary>Prints a line once when the thing it tells of (key) changes to this value.</summary>
		public static void Show(string key, string value)
		{
			// A prefab is out of the scene: nothing in it is seen until it is instantiated.
			if (BuildingPrefab)
				return;
			string old;
			if (shown.TryGetValue(key, out old) && old == value)
				return;
			shown[key] = value;
			Output(value);
		}
		/// <summary>Prints an event line, once while it repeats frame after frame.</summary>
		public static void Event(string line)
		{
			shownThisFrame.Add(line);
			if (!shownLastFrame.Contains(line))
				Output(line);
		}

		/// <summary>Creates a prefab: objects made inside are kept out of the scene until instantiated.</summary>
		public static GameObject Prefab(string name, Action<GameObject> fill)
		{
			bool was = BuildingPrefab;
			BuildingPrefab = true;
			GameObject go = new GameObject(name);
			if (fill != null)
				fill(go);
			BuildingPrefab = was;
			return go;
		}

		internal static void Register(GameObject go) { Scene.Add(go); }
		internal static void Added(Component c)
		{
			pendingAwake.Add(c);
			if (building == 0)
				FlushAwake();
		}
		static void FlushAwake()
		{
			while (pendingAwake.Count > 0)
			{
				Component c = pendingAwake[0];
				pendingAwake.RemoveAt(0);
				if (c.destroyed)
					continue;
				if (c is AudioSource)
					((AudioSource)c).Awake();
				else if (c is ParticleSystem)
					((ParticleSystem)c).Awake();
				else if (c is MonoBehaviour)
					Call(c, "Awake");
			}
		}

		/// <summary>A script's method by name, public or not: with that many parameters (a one-parameter call also finds one with none; -1: none or one).</summary>
		internal static MethodInfo FindMethod(Type type, string name, int args)
		{
			for (Type t = type; t != null && t != typeof(Component); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && (args < 0 ? m.GetParameters().Length <= 1 : m.GetParameters().Length == args || (args == 1 && m.GetParameters().Length == 0)))
						return m;
			return null;
		}
		static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();
		/// <summary>Calls a message of the player loop (Awake, Start, Update...) if the script has it.</summary>
		internal static void Call(Component c, string name)
		{
			string key = c.GetType().FullName + "." + name;
			MethodInfo m;
			if (!methodCache.TryGetValue(key, out m))
				methodCache[key] = m = FindMethod(c.GetType(), name, 0);
			if (m != null)
				Invoke(c, m, null);
		}
		/// <summary>Calls a script's method (with the value, if it takes one); an IEnumerator result runs as a coroutine.</summary>
		internal static void Invoke(Component c, MethodInfo m, object value)
		{
			try
			{
				object result = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
				if (result is IEnumerator && c is MonoBehaviour)
					((MonoBehaviour)c).StartCoroutine((IEnumerator)result);
			}
			catch (TargetInvocationException e)
			{
				Error(c, m.Name, e.InnerException);
			}
		}
		static void Error(Component c, string where, Exception e)
		{
			// Unity logs an exception in a script and goes on with the next one.
			Output("exception in " + c.GetType().Name + "." + where + " on " + c.name + ": " + e.GetType().Name + ": " + e.Message);
			if (Environment.GetEnvironmentVariable("ENGINE_TRACE") != null)
				Output(e.StackTrace);
		}

		/// <summary>Builds a scene with its builder; Awake runs once every object of it exists.</summary>
		public static void Build(string scene, bool additive)
		{
			if (!additive)
			{
				foreach (GameObject go in Scene.ToArray())
					if (!go.transform.root.gameObject.keptAcrossScenes)
						Kill(go);
				Scene.RemoveAll(g => g.destroyed);
				pendingDestroy.Clear();
				LoadedLevel = scene;
			}
			Output("scene: " + scene);
			building++;
			Action builder;
			if (SceneBuilders.TryGetValue(scene, out builder))
				builder();
			else
				Output("no such scene: " + scene);
			building--;
			FlushAwake();
		}

		/// <summary>Runs one frame of the player loop.</summary>
		public static void Frame()
		{
			float dt = FixedStep * Time.timeScale;
			Time.deltaTime = dt;
			Time.time += dt;
			Time.frameCount++;
			Behaviours(b => { if (!b.started) { b.started = true; Call(b, "Start"); } }, true);
			if (dt > 0)
			{
				Behaviours(b => Call(b, "FixedUpdate"));
				Physics.Step();
			}
			Behaviours(b => Call(b, "Update"));
			Behaviours(RunInvocations);
			foreach (GameObject go in Scene.ToArray())
				if (go.active && !go.destroyed)
					foreach (Component c in go.components.ToArray())
					{
						if (c is MonoBehaviour)
							foreach (Coroutine co in ((MonoBehaviour)c).coroutines.ToArray())
								Step(co);
						c.Tick(dt);
					}
			Behaviours(b => Call(b, "LateUpdate"));
			GUILayout.BeginFrame();
			Behaviours(b => Call(b, "OnGUI"));
			GUILayout.Clicked = null;
			Input.EndFrame();
			HashSet<string> last = shownLastFrame;
			shownLastFrame = shownThisFrame;
			shownThisFrame = last;
			shownThisFrame.Clear();

			for (int i = 0; i < pendingDestroy.Count; i++)
				if (pendingDestroy[i].Value <= Time.time + 1e-4f)
				{
					Object o = pendingDestroy[i].Key;
					pendingDestroy.RemoveAt(i--);
					if (o is GameObject)
						Kill((GameObject)o);
					else if (o is Component && !o.destroyed)
					{
						o.destroyed = true;
						((Component)o).gameObject.components.Remove((Component)o);
					}
				}
			Scene.RemoveAll(g => g.destroyed);
			while (PendingLoads.Count > 0)
			{
				KeyValuePair<string, bool> load = PendingLoads[0];
				PendingLoads.RemoveAt(0);
				Build(load.Key, load.Value);
			}
		}

		static void Behaviours(Action<MonoBehaviour> act, bool starting = false)
		{
			foreach (GameObject go in Scene.ToArray())
			{
				if (!go.active || go.destroyed)
					continue;
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null && b.enabled && !b.destroyed && !go.destroyed && (b.started || starting))
						act(b);
				}
			}
		}

		public class Invocation { public string method; public float next, rate; }
		static void RunInvocations(MonoBehaviour b)
		{
			foreach (Invocation i in b.invocations.ToArray())
				if (Time.time + 1e-4f >= i.next)
				{
					if (i.rate < 0)
						b.invocations.Remove(i);
					else
						i.next += i.rate;
					Call(b, i.method);
				}
		}

		/// <summary>Advances a coroutine to its next yield, if what it waits on is done.</summary>
		internal static void Step(Coroutine co)
		{
			MonoBehaviour owner = co.owner;
			while (!co.done)
			{
				if (co.waiting is WaitForSeconds && Time.time + 1e-4f < co.resumeAt)
					return;
				if (co.waiting is WWW && !((WWW)co.waiting).Wait())
					return;
				if (co.waiting is Coroutine && !((Coroutine)co.waiting).done)
					return;
				if ("frame".Equals(co.waiting) && co.waitFrame >= Time.frameCount)
					return;
				co.waiting = null;
				IEnumerator top = co.stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Error(owner, "coroutine", e);
					co.done = true;
					break;
				}
				if (!more)
				{
					co.stack.Pop();
					if (co.stack.Count == 0)
						co.done = true;
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator)
				{
					co.stack.Push((IEnumerator)y);
					continue;
				}
				co.waiting = y;
				if (y is WaitForSeconds)
					co.resumeAt = Time.time + ((WaitForSeconds)y).seconds;
				if (!(y is WWW) && !(y is Coroutine) && !(y is WaitForSeconds))
				{
					co.waiting = "frame";
					co.waitFrame = Time.frameCount;
				}
				return;
			}
			owner.coroutines.Remove(co);
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}
		static void Kill(GameObject go)
		{
			if (go.destroyed)
				return;
			foreach (Transform child in go.transform.children.ToArray())
				Kill(child.gameObject);
			go.destroyed = true;
			foreach (Component c in go.components)
			{
				c.destroyed = true;
				if (c is MonoBehaviour)
					((MonoBehaviour)c).coroutines.Clear();
			}
			if (go.transform.parent != null)
				go.transform.parent.children.Remove(go.transform);
		}

		/// <summary>Clones an object with its components and children; references inside it point to the copies.</summary>
		internal static GameObject Clone(GameObject source)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			building++;
			GameObject copy = CloneTree(source, null, map);
			foreach (Object o in map.Values)
				if (o is Component && !(o is Transform))
					foreach (FieldInfo f in Fields(o.GetType()))
					{
						object v = f.GetValue(o);
						Object mapped;
						if (v is Object && map.TryGetValue((Object)v, out mapped))
							f.SetValue(o, mapped);
					}
			building--;
			FlushAwake();
			return copy;
		}
		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			bool was = BuildingPrefab;
			BuildingPrefab = false;
			GameObject copy = new GameObject(source.name + (parent == null ? "(Clone)" : ""));
			BuildingPrefab = was;
			copy.tag = source.tag;
			copy.SetActive(source.active || parent == null && source.isPrefab);
			map[source] = copy;
			Transform t = copy.transform, st = source.transform;
			map[st] = t;
			if (parent != null)
				t.parent = parent;
			t.localPosition = st.localPosition;
			t.localRotation = st.localRotation;
			t.localScale = st.localScale;
			if (parent == null)
			{
				t.position = st.position;
				t.rotation = st.rotation;
			}
			foreach (Component c in source.components.Skip(1))
			{
				Component n = (Component)CloneMethod.Invoke(c, null);
				n.owner = copy;
				n.destroyed = false;
				if (n is MonoBehaviour)
				{
					MonoBehaviour m = (MonoBehaviour)n;
					m.coroutines = new List<Coroutine>();
					m.invocations = new List<Invocation>();
					m.started = false;
				}
				n.Cloned();
				copy.components.Add(n);
				map[c] = n;
				Added(n);
			}
			foreach (Transform child in st.children)
				CloneTree(child.gameObject, t, map);
			return copy;
		}
		static readonly MethodInfo CloneMethod = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
		static IEnumerable<FieldInfo> Fields(Type type)
		{
			for (Type t = type; t != null && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return f;
		}

		/// <summary>Every live object of the scene, for the host and the physics.</summary>
		public static IEnumerable<GameObject> Objects { get { return Scene.Where(g => !g.destroyed); } }
	}
}
