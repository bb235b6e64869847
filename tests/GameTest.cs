using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test from a fresh install: the example's assets and scenes, no saved
/// settings, and the scripts' shared state as at launch.</summary>
public abstract class GameTest {
	protected GameTest() {
		Program.Setup();
		Engine.Prefs.Clear();
		Engine.Output.Clear();
		Engine.Quit = false;
		Menue.MenueState = "Main";
		FirstPersonPauseMenu.paused = false;
		PauseMenu.paused = false;
		CreateRandomLevel.size = 3;
	}

	/// <summary>Runs the example's commands and returns what they printed.</summary>
	protected static string Run(params string[] commands) => string.Concat(commands.Select(Program.Command));

	/// <summary>Clicks the first (or last) control drawn with this text in the last frame.</summary>
	protected static string Click(string text, bool last = false) {
		int n = last ? Engine.Controls.FindLastIndex(c => c.text == text) : Engine.Controls.FindIndex(c => c.text == text);
		Assert.True(n >= 0, "no control " + text);
		return Run("click " + n);
	}

	protected static string[] Texts(string kind) => Engine.Controls.Where(c => c.kind == kind).Select(c => c.text).ToArray();

	protected static Transform Player => GameObject.Find("Player").transform;

	protected static string Title => GameObject.Find("LevelIntro").GetComponent<GUIText>() is GUIText t && t.enabled ? t.text : null;
}
