// Stand-in for the Unity engine, not the engine itself: time, input, scenes, saved settings,
// assets and the components the scripts use. Sounds and rendering only print or store.
using System;

namespace UnityEngine {

	public enum KeyCode { A, Return, Escape, Space, Joystick1Button7 }

	public enum TextAnchor { MiddleCenter }

	public struct Ray {
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	/// <summary>Game time: 1/60 s a frame.</summary>
	public static class Time {
		public static float time => (float)Engine.Now;
	}

	public static class Screen {
		public static int width => 1280;
		public static int height => 720;
	}

	/// <summary>Keys the host holds down for one frame.</summary>
	public static class Input {
		public static bool GetKey(KeyCode key) => Engine.keys.Contains(key);

		public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);
	}

	public static class Application {
		public static int loadedLevel => Engine.SceneIndex;
		public static string loadedLevelName => Engine.Scene;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) => Engine.RequestLoad(name);

		public static void LoadLevel(int index) => Engine.RequestLoad(index);

		public static void Quit() {
			Engine.Quit = true;
			Engine.Print("Application.Quit");
		}
	}

	/// <summary>Kept in memory; a missing key reads 0.</summary>
	public static class PlayerPrefs {
		public static int GetInt(string key) => Engine.Prefs.TryGetValue(key, out object v) && v is int i ? i : 0;

		public static float GetFloat(string key) => Engine.Prefs.TryGetValue(key, out object v) && v is float f ? f : 0;

		public static void SetInt(string key, int value) => Engine.Prefs[key] = value;

		public static void SetFloat(string key, float value) => Engine.Prefs[key] = value;
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Debug {
		public static void Log(object message) => Engine.Print("Debug.Log: " + message);
	}

	/// <summary>Returns the placeholder the host registered under the path.</summary>
	public static class Resources {
		public static Object Load(string path) => Engine.Assets.TryGetValue(path, out Object asset) ? asset : null;

		public static Object Load(string path, Type systemTypeInstance) => Load(path);

		public static Object GetBuiltinResource(Type type, string path) => Load(path);
	}

	public class Texture : Object {
	}

	public class Font : Object {
	}

	public class AudioClip : Object {
	}

	public class Material : Object {
		public Color color;
	}

	public class AudioSource : Behaviour {
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Engine.Print("Sound " + clip.name + " at " + position);
	}

	public static class RenderSettings {
		public static bool fog;
		public static float fogDensity;
	}

	public class Camera : Behaviour {
		public float depth;
		public Rect rect = new Rect(0, 0, 1, 1);
	}

	public class GUIText : Behaviour {
		public string text;
		public Material material = new Material();
		public Font font;
		public int fontSize;
		public Vector2 pixelOffset;
		public TextAnchor anchor;
	}

	public class Collider : Component {
	}

	/// <summary>No level geometry: Move adds the motion to the position.</summary>
	public class CharacterController : Collider {
		public void Move(Vector3 motion) => transform.position = transform.position + motion;
	}
}
