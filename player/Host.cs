// The host's part of the engine: builds the scenes (the builders in Scenes/), runs the player
// loop, turns typed commands into touches, swipes, clicks and keys, and prints what the player
// would see and hear. The tests drive this same class.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Player
{
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public class SceneAttribute : Attribute
	{
		public readonly string Name;
		public SceneAttribute(string name) { Name = name; }
	}

	public class Host
	{
		public readonly List<string> Lines = new List<string>();
		public bool Echo;

		/// <summary>A new start of the program: the engine and the game's shared state as at launch.</summary>
		public Host(bool echo = false)
		{
			Echo = echo;
			Engine.Reset();
			ResetStatics(typeof(Global).Assembly);
			Engine.Output = line => { Lines.Add(line); if (Echo) Console.WriteLine(line); };
			Engine.SceneBuilders = new Dictionary<string, Action>();
			foreach (MethodInfo m in typeof(Host).Assembly.GetTypes().SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
				foreach (SceneAttribute a in m.GetCustomAttributes<SceneAttribute>())
				{
					MethodInfo builder = m;
					Engine.SceneBuilders[a.Name] = () => builder.Invoke(null, null);
				}
		}

		/// <summary>The game's statics back to the values they had at the first start, as a fresh process has them.</summary>
		static Dictionary<FieldInfo, object> firstValues;
		static void ResetStatics(Assembly assembly)
		{
			if (firstValues == null)
			{
				firstValues = new Dictionary<FieldInfo, object>();
				foreach (Type t in assembly.GetTypes())
					if (!t.ContainsGenericParameters)
						foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							if (!f.IsLiteral && !f.IsInitOnly)
								firstValues[f] = f.GetValue(null);
			}
			foreach (KeyValuePair<FieldInfo, object> p in firstValues)
				p.Key.SetValue(null, p.Value is Array ? ((Array)p.Value).Clone() : p.Value);
		}

		public bool Quit { get { return Engine.QuitRequested; } }

		public void Load(string scene) { Engine.Build(scene, false); }
		public void Wait(float seconds)
		{
			int frames = (int)Math.Round(seconds / Engine.FixedStep);
			for (int i = 0; i < frames && !Quit; i++)
				Engine.Frame();
		}
		public void Frame() { Engine.Frame(); }

		/// <summary>NGUI's part: OnClick to the object of that name, or else the GUI button with that text.</summary>
		public void Click(string name)
		{
			GameObject go = GameObject.Find(name);
			if (go != null)
				go.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
			else
				GUILayout.Clicked = name;
		}
		public void Type(string name, string text)
		{
			GameObject go = GameObject.Find(name);
			UILabel label = go == null ? null : go.GetComponent<UILabel>();
			if (label != null)
				label.text = text;
			else
				Engine.Output("no label " + name);
		}
		public void Down(float x, float y) { EasyTouch.Send("On_TouchStart", new Gesture { position = new Vector2(x, y) }); lastTouch = new Vector2(x, y); }
		public void Up() { EasyTouch.Send("On_TouchUp", new Gesture { position = lastTouch }); }
		public void Tap(float x, float y, int times = 1)
		{
			for (int i = 0; i < times && !Quit; i++)
			{
				Down(x, y); Frame();
				Up(); Frame();
			}
		}
		public void Swipe(string direction)
		{
			EasyTouch.SwipeType type = (EasyTouch.SwipeType)Enum.Parse(typeof(EasyTouch.SwipeType), direction, true);
			Vector2 v = type == EasyTouch.SwipeType.Up ? new Vector2(0, 200) : type == EasyTouch.SwipeType.Down ? new Vector2(0, -200)
				: type == EasyTouch.SwipeType.Left ? new Vector2(-200, 0) : new Vector2(200, 0);
			Vector2 start = new Vector2(Screen.width / 2, Screen.height / 2);
			EasyTouch.Send("On_SwipeEnd", new Gesture { swipe = type, swipeVector = v, deltaPosition = v, position = start + v });
		}
		public void Two() { EasyTouch.Send("On_TouchStart2Fingers", new Gesture { position = new Vector2(Screen.width / 2, Screen.height / 2) }); }
		public void Key(string key) { Input.Press((KeyCode)Enum.Parse(typeof(KeyCode), key, true)); }
		Vector2 lastTouch;

		/// <summary>Carries out one typed command; false once the program should end.</summary>
		public bool Execute(string line)
		{
			string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#"))
				return !Quit;
			string rest = line.Trim().Substring(w[0].Length).Trim();
			try
			{
				switch (w[0])
				{
					case "wait": Wait(Num(w[1])); break;
					case "click": Click(rest); break;
					case "type": Type(w[1], rest.Substring(w[1].Length).Trim()); break;
					case "down": Down(Num(w[1]), Num(w[2])); break;
					case "up": Up(); break;
					case "tap": Tap(Num(w[1]), Num(w[2]), w.Length > 3 ? int.Parse(w[3]) : 1); break;
					case "swipe": Swipe(w[1]); break;
					case "two": Two(); break;
					case "key": Key(w[1]); break;
					case "load": Load(w[1]); break;
					case "quit": return false;
					default: Engine.Output("unknown command: " + w[0]); break;
				}
			}
			catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
			{
				Engine.Output("bad command: " + line.Trim());
			}
			return !Quit;
		}
		static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

		public void Run(TextReader input)
		{
			string line;
			while ((line = input.ReadLine()) != null)
				if (!Execute(line))
					break;
		}
	}
}
