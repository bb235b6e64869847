/*
 * Plays level scenes with simulated sticks, keys and taps, then checks the player transform, the
 * title text, the fog and both pause menus. The walk and turn amounts come from opt_walk and
 * opt_arrange. The tests expect each stick command to advance one frame, so one forward push moves
 * the player by opt_walk and one full right push turns them by opt_arrange degrees. The pause
 * tests check that options written while paused reach PlayerPrefs and take effect after Resume.
 */
using System;
using UnityEngine;
using Xunit;

public class PlayTests : GameTest {
	/// <summary>
	/// Rotates the forward axis by the player rotation and takes atan2(x, z) in degrees, so facing
	/// +x gives 90 and facing +z gives 0.
	/// </summary>
	static double Yaw() {
		Vector3 facing = Player.rotation * new Vector3(0, 0, 1);
		return Math.Atan2(facing.x, facing.z) * 180 / Math.PI;
	}

	[Fact]
	public void Sticks_walk_along_the_facing_and_turn_the_player() {
		PlayerPrefs.SetFloat("opt_walk", 0.5f);
		PlayerPrefs.SetFloat("opt_arrange", 3);
		Run("load Lab_1");
		Assert.Equal("Level 1", Title);
		Vector3 start = Player.position;
		Run("stick L 0 1");
		Assert.Equal(start.z + 0.5f, Player.position.z, 4);
		Assert.Equal(start.y - 0.91f, Player.position.y, 4);
		Run("stick L 0 0");
		Assert.Null(Title);
		// The stick command's own frame plus 29 more makes 30 frames, and at 3 degrees each that
		// gives a 90 degree turn.
		Run("stick R 1 0", "frames 29", "stick R 0 0");
		Assert.Equal(90, Yaw(), 3);
		Vector3 turned = Player.position;
		Run("stick L 0 1");
		// After the quarter turn, the same push moves the player along +x by 0.5 and leaves z
		// unchanged.
		Assert.Equal(turned.x + 0.5f, Player.position.x, 4);
		Assert.Equal(turned.z, Player.position.z, 4);
	}

	[Fact]
	public void Title_names_the_scene_and_hides_after_one_and_a_half_seconds() {
		// At 85 frames the title is still shown, and 10 more frames hide it, which brackets the
		// one-and-a-half-second limit.
		Run("load Test", "frames 85");
		Assert.Equal("In Development", Title);
		Run("frames 10");
		Assert.Null(Title);
	}

	[Fact]
	public void Look_needs_half_a_stick_and_pitch_stops_at_60() {
		// A 0.4 deflection on each axis is below the half-stick threshold, so the rotation must
		// stay at identity.
		Run("load Lab_1", "stick R 0.4 -0.4", "frames 10");
		Assert.Equal(Quaternion.identity, Player.rotation);
		// A full downward stick held for 200 frames would pitch far past 60 degrees without the
		// clamp. The pitch is read from the camera's local rotation, not from the player.
		Run("stick R 0 -1", "frames 200");
		Assert.Equal(Quaternion.Euler(60, 0, 0), GameObject.Find("MainCamera").transform.localRotation);
	}

	[Fact]
	public void Unset_speeds_fall_back_and_fog_follows_the_setting() {
		Run("load Lab_1");
		float z = Player.position.z;
		// With no stored speeds, one forward step gives 0.3 and one full turn gives 2 degrees,
		// which are the fallback values.
		Run("stick L 0 1", "stick L 0 0", "stick R 1 0");
		Assert.Equal(z + 0.3f, Player.position.z, 4);
		Assert.Equal(2, Yaw(), 3);
		Assert.False(RenderSettings.fog);
		PlayerPrefs.SetInt("opt_fog", 1);
		// A single frame is enough for a changed opt_fog to reach RenderSettings.fog, so the
		// setting is re-read during play.
		Run("frames 1");
		Assert.True(RenderSettings.fog);
	}

	[Fact]
	public void Escape_pauses_and_the_pause_options_set_the_walk_speed() {
		Run("load Lab_1", "stick L 0 1", "key Escape");
		Assert.Equal(new[] { "Resume", "Options", "Main Menue", "Quit" }, Texts("button"));
		Vector3 at = Player.position;
		Click("Options");
		// The slider index is the position of the first control whose kind is "slider".
		Run("slide " + Engine.Controls.FindIndex(c => c.kind == "slider") + " 0.7");
		Click("Zurück");
		Assert.Equal(0.7f, PlayerPrefs.GetFloat("opt_walk"));
		Assert.Equal(2f, PlayerPrefs.GetFloat("opt_arrange"));
		// The position is unchanged even though the stick is still held, which shows that play is
		// frozen while paused.
		Assert.Equal(at, Player.position);
		Click("Resume");
		float z = Player.position.z;
		Run("frames 1");
		// The stick pushed at load is still held, so the first frame after Resume moves the player
		// by the new 0.7.
		Assert.Equal(z + 0.7f, Player.position.z, 4);
	}

	[Fact]
	public void Pause_menu_ignores_a_held_Escape_quits_and_leaves_for_the_menu() {
		// The second Escape in a row counts as held, so it must not close the menu again.
		Run("load Lab_1", "key Escape", "key Escape");
		Assert.True(FirstPersonPauseMenu.paused);
		// After 20 frames, Escape counts as a fresh press and toggles the pause.
		Run("frames 20", "key Escape");
		Assert.False(FirstPersonPauseMenu.paused);
		Run("frames 20", "key Escape");
		Assert.Contains("Application.Quit", Click("Quit"));
		Click("Main Menue");
		Assert.Equal("menue", Engine.Scene);
	}

	[Fact]
	public void Pause_button_logs_and_stops_the_player() {
		Run("load Lab_1", "stick L 0 1");
		Vector3 at = Player.position;
		Assert.Contains("Debug.Log: Test", Run("tap PauseButton"));
		Assert.Contains("Pause Menu", Texts("window"));
		Run("frames 5");
		Assert.Equal(at, Player.position);
	}

	[Fact]
	public void Old_pause_menu_opens_beside_the_other_saves_its_options_and_leaves_for_index_0() {
		Run("load Test", "key Escape", "key Escape");
		// In the Test scene both pause menus open on Escape, so the window list holds two pause
		// windows and last: true picks the matching control of the later one.
		Assert.Equal(new[] { "Pause Menu", "Pause Menu" }, Texts("window"));
		Assert.True(PauseMenu.paused);
		Click("Options", last: true);
		Run("slide " + Engine.Controls.FindIndex(c => c.kind == "slider") + " 0.5");
		Click("  <size=20>Fog</size>");
		Click("Zurück", last: true);
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("opt_walk"));
		Assert.Equal(2f, PlayerPrefs.GetFloat("opt_arrange"));
		Assert.Equal(1, PlayerPrefs.GetInt("opt_fog"));
		// Only fog was toggled, so opt_minimap stays 0.
		Assert.Equal(0, PlayerPrefs.GetInt("opt_minimap"));
		Assert.Contains("Application.Quit", Click("Quit", last: true));
		Click("Main Menue", last: true);
		// Leaving for build index 0 lands in the "menue" scene.
		Assert.Equal("menue", Engine.Scene);
	}
}
