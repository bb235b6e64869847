// Stand-in for the Unity engine, not the engine itself: the host (example/) drives the scripts
// through this class. It keeps the scene's objects, runs frames and records the drawn GUI.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		/// <summary>The build's scene list, in index order.</summary>
		public static string[] Scenes = new string[0];
		/// <summary>Builds the objects of the named scene.</summary>
		public static Action<string> BuildScene;
		public static readonly Dictionary<string, Object> Assets = new Dictionary<string, Object>();
		public static readonly Dictionary<string, object> Prefs = new Dictionary<string, object>();
		/// <summary>Lines the stand-ins printed; the host empties it.</summary>
		public static readonly List<string> Output = new List<string>();
		/// <summary>The GUI controls drawn in the last frame, in drawing order.</summary>
		public static readonly List<(string kind, string text, float value)> Controls = new List<(string, string, float)>();
		public static bool Quit;
		public static string Scene { get; private set; }
		public static int SceneIndex { get; private set; }
		public static IReadOnlyList<GameObject> Objects => objects;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static readonly HashSet<int> clicks = new HashSet<int>();
		static readonly Dictionary<int, float> slides = new Dictionary<int, float>();
		static readonly List<Timer> timers = new List<Timer>();
		static object pendingLoad;
		static int frame;

		class Timer {
			public Component owner;
			public double due;
			public IEnumerator routine;
			public string method;
		}

		internal static double Now => frame / 60.0;

		public static void Print(string line) => Output.Add(line);
		/// <summary>Holds the key down for the next frame.</summary>
		public static void Press(KeyCode key) => keys.Add(key);
		/// <summary>The control with this number returns clicked in the next frame.</summary>
		public static void Click(int control) => clicks.Add(control);
		/// <summary>The slider with this number returns the value in the next frame.</summary>
		public static void Slide(int control, float value) => slides[control] = value;

		/// <summary>Replaces the scene's objects with those of the scene named or numbered.</summary>
		public static void Load(object level) {
			string name = level as string ?? Scenes[(int)level];
			objects.Clear();
			timers.Clear();
			pendingLoad = null;
			Controls.Clear();
			Scene = name;
			SceneIndex = Array.IndexOf(Scenes, name);
			Print("Loaded scene " + name);
			BuildScene(name);
		}

		internal static void RequestLoad(object level) => pendingLoad = level;

		public static void Frame() {
			frame++;
			foreach (var c in Live().Where(c => !c.started)) {
				c.started = true;
				if (Call(c, "Start") is IEnumerator routine) {
					Resume(new Timer { owner = c, routine = routine });
				}
			}
			Each("Update");
			foreach (var t in timers.ToArray()) {
				if (Now + 1e-6 >= t.due && t.owner.gameObject.activeInHierarchy && timers.Remove(t)) {
					if (t.routine != null) {
						Resume(t);
					} else {
						Call(t.owner, t.method);
					}
				}
			}
			Each("LateUpdate");
			Controls.Clear();
			Each("OnGUI");
			keys.Clear();
			clicks.Clear();
			slides.Clear();
			if (pendingLoad != null) {
				Load(pendingLoad);
			}
		}

		internal static void Invoke(Component owner, string method, float time) {
			timers.Add(new Timer { owner = owner, method = method, due = Now + time });
		}

		static void Resume(Timer t) {
			if (t.routine.MoveNext()) {
				t.due = Now + ((t.routine.Current as WaitForSeconds)?.seconds ?? 0);
				timers.Add(t);
			}
		}

		static List<Component> Live() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList();

		static void Each(string method) {
			foreach (var c in Live()) {
				if (c.started && c.gameObject.activeInHierarchy) {
					Call(c, method);
				}
			}
		}

		/// <summary>Calls a method by name, private ones too, as Unity calls its messages.</summary>
		internal static object Call(object target, string method, object arg = null) {
			var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) {
				return null;
			}
			var args = m.GetParameters().Length == 0 ? null : new[] { arg };
			return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		/// <summary>Records a GUI control with its result: 1 for a clicked button, a clicked toggle
		/// flipped, a slider's value set by the host.</summary>
		internal static float Control(string kind, string text, float value) {
			int n = Controls.Count;
			if (slides.TryGetValue(n, out float set)) {
				value = set;
			} else if (clicks.Contains(n)) {
				value = kind == "toggle" ? 1 - value : 1;
			}
			Controls.Add((kind, text, value));
			return value;
		}
	}
}
