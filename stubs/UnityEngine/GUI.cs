// Stand-in for the Unity engine, not the engine itself: immediate-mode GUI. Nothing is drawn;
// each control is numbered and recorded in Engine.Controls, and the host's clicks and slider
// values come back as the controls' results.
namespace UnityEngine {

	public class GUIStyle {
		public int fontSize;
	}

	public class GUISkin : Object {
		public GUIStyle button = new GUIStyle();
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	public class GUILayoutOption {
	}

	public static class GUI {
		public delegate void WindowFunction(int id);

		public static GUISkin skin = new GUISkin();

		/// <summary>Calls the window's function at once.</summary>
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) {
			Engine.Control("window", text, id);
			func(id);
			return clientRect;
		}

		public static bool Button(Rect position, Texture image) => Engine.Control("button", image.name, 0) == 1;

		public static bool Toggle(Rect position, bool value, string text, GUIStyle style) => Engine.Control("toggle", text, value ? 1 : 0) == 1;

		public static void DrawTexture(Rect position, Texture image) => Engine.Control("texture", image.name, 0);
	}

	public static class GUILayout {
		public static bool Button(string text, params GUILayoutOption[] options) => Engine.Control("button", text, 0) == 1;

		public static bool Toggle(bool value, string text, params GUILayoutOption[] options) => Engine.Control("toggle", text, value ? 1 : 0) == 1;

		public static bool Toggle(bool value, Texture image, params GUILayoutOption[] options) => Engine.Control("toggle", image.name, value ? 1 : 0) == 1;

		public static float HorizontalSlider(float value, float leftValue, float rightValue) => Engine.Control("slider", leftValue + ".." + rightValue, value);

		public static void Box(string text) => Engine.Control("box", text, 0);

		public static void Label(string text) => Engine.Control("label", text, 0);

		/// <summary>
		/// Layout is not done here. Space, the areas and the horizontal groups do nothing, and
		/// Height and Width return empty options, where in Unity they place and size the controls
		/// that follow.
		/// </summary>
		public static void Space(float pixels) {
		}

		public static void BeginArea(Rect screenRect) {
		}

		public static void EndArea() {
		}

		public static void BeginHorizontal() {
		}

		public static void BeginHorizontal(string style) {
		}

		public static void EndHorizontal() {
		}

		public static GUILayoutOption Height(float height) => new GUILayoutOption();

		public static GUILayoutOption Width(float width) => new GUILayoutOption();
	}
}
