/*
 * Drives the level scenes through the host's commands and checks the results. The key opens the
 * door only for the player, and the minimap follows its setting and the player. An exit hides the
 * minimap, freezes the player and fades into the next scene while updating the saved records.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest {
	/// <summary>
	/// Sends OnTriggerEnter to each component of the named object with the visitor's Collider;
	/// unlike the touch command, it runs no frame.
	/// </summary>
	static void Enter(string name, GameObject visitor) => GameObject.Find(name).SendMessage("OnTriggerEnter", visitor.GetComponent<Collider>());

	[Fact]
	public void Key_plays_both_sounds_and_opens_the_door_for_the_player_only() {
		Run("load Lab_1");
		// It is created after the load, so it joins the current scene. Its bare Collider is not
		// the Player's CharacterController.
		GameObject other = new GameObject("Other");
		other.AddComponent<Collider>();
		Enter("Key", other);
		Assert.Empty(Engine.Output);
		Assert.NotNull(GameObject.Find("Door"));
		string printed = Run("touch Key");
		Assert.Contains("Sound sounds/effects/key", printed);
		Assert.Contains("Sound sounds/effects/openDoor", printed);
		Assert.Null(GameObject.Find("Door"));
		Assert.Null(GameObject.Find("Key"));
	}

	[Fact]
	public void Minimap_follows_the_setting_and_the_player() {
		PlayerPrefs.SetInt("opt_minimap", 1);
		// The host never resets stick positions, so both stay in effect for every later frame.
		Run("load Lab_1", "stick L 0 1", "stick R 1 0");
		Transform map = GameObject.Find("Minimap").transform;
		Transform arrow = GameObject.Find("MinimapArrow").transform;
		Assert.Equal(new Rect(0.89f, 0.75f, 0.06f, 0.2f), map.GetComponent<Camera>().rect);
		Assert.Equal(new Rect(0.86f, 0.73f, 0.12f, 0.24f), GameObject.Find("MinimapBG").GetComponent<Camera>().rect);
		Assert.Equal(new Rect(0.855f, 0.72f, 0.13f, 0.26f), GameObject.Find("MinimapBGBG").GetComponent<Camera>().rect);
		Assert.Equal(Player.position.z, map.position.z, 4);
		Assert.Equal(Player.position.y + 6, map.position.y, 4);
		Assert.Equal(Player.position.y + 5, arrow.position.y, 4);
		Assert.NotEqual(Quaternion.identity, Player.rotation);
		Assert.Equal(Player.rotation, arrow.rotation);
		PlayerPrefs.SetInt("opt_minimap", 0);
		Run("frames 1");
		Assert.Null(GameObject.Find("Minimap"));
	}

	[Fact]
	public void Exit_hides_the_minimap_freezes_the_player_and_fades_into_the_next_level() {
		PlayerPrefs.SetInt("opt_minimap", 1);
		Run("load Lab_1", "stick L 0 1");
		GameObject other = new GameObject("Other");
		other.AddComponent<Collider>();
		Enter("Exit", other);
		Assert.NotNull(GameObject.Find("Minimap"));
		Run("frames 120");
		Assert.Equal("Lab_1", Engine.Scene);
		Enter("Exit", Player.gameObject);
		Assert.Null(GameObject.Find("Minimap"));
		Vector3 at = Player.position;
		// The touch itself runs no frame, so the scene changes on the 120th frame after it, two
		// seconds of game time. The position stays exactly equal throughout although the left
		// stick still pushes forward.
		Run("frames 119");
		Assert.Equal(at, Player.position);
		Assert.Equal("Lab_1", Engine.Scene);
		Run("frames 1");
		Assert.Equal("Lab_2", Engine.Scene);
		Assert.Equal(2, PlayerPrefs.GetInt("levels"));
	}

	[Fact]
	public void Exit_keeps_a_higher_record_and_leads_from_Lab_9_on_to_Lab_10_and_Random() {
		PlayerPrefs.SetInt("levels", 5);
		Run("load Lab_1", "touch Exit", "frames 120");
		Assert.Equal("Lab_2", Engine.Scene);
		Assert.Equal(5, PlayerPrefs.GetInt("levels"));
		// Loading Lab_9 directly still raises the record to 10, above the 5 stored.
		Run("load Lab_9", "touch Exit", "frames 120");
		Assert.Equal("Lab_10_Android", Engine.Scene);
		Assert.Equal(10, PlayerPrefs.GetInt("levels"));
		Run("touch Exit", "frames 120");
		Assert.Equal("Random", Engine.Scene);
	}

	[Fact]
	public void Random_exit_grows_the_maze_and_stores_the_record() {
		Run("load Random");
		Assert.Equal("Random 3 x 3", Title);
		Run("touch Exit");
		Assert.Equal(4, PlayerPrefs.GetInt("random_levels"));
		// The Random exit reloads Random itself, and the maze size, held in a static field,
		// carries over to the new load.
		Assert.Contains("Loaded scene Random", Run("frames 120"));
		Assert.Equal("Random 4 x 4", Title);
	}
}
