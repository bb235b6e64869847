// Stand-in for the AutoFade script: it waits the fade-out time in game time, then loads the
// level. Drawing the fade is the renderer's part and is left out.
using UnityEngine;

public class AutoFade : MonoBehaviour {
	object level;

	public static void LoadLevel(string level, float fadeOutTime, float fadeInTime, Color color) {
		Fade(level, fadeOutTime);
	}

	public static void LoadLevel(int level, float fadeOutTime, float fadeInTime, Color color) {
		Fade(level, fadeOutTime);
	}

	static void Fade(object level, float fadeOutTime) {
		AutoFade fade = new GameObject("AutoFade").AddComponent<AutoFade>();
		fade.level = level;
		fade.Invoke("Load", fadeOutTime);
	}

	void Load() {
		if(level is int index) {
			Application.LoadLevel(index);
		}else{
			Application.LoadLevel((string)level);
		}
	}
}
