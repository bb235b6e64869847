/*
 * Drives the main menu scene through the shared test harness. Each test loads "menue", clicks
 * controls by their label, and checks the printed engine output, the saved preferences and the
 * active scene. Run and Click return what was printed, so ad and quit events are checked as
 * substrings. The options test expects opt_walk 0.3 and opt_arrange 2 to be stored right after
 * loading, before any option is touched.
 */
using UnityEngine;
using Xunit;

public class MenueTests : GameTest {
	[Fact]
	public void Menu_shows_the_banner_quits_and_starts_a_new_game() {
		Assert.Contains("Ad shown: banner", Run("load menue"));
		// Texts("button") lists the button labels in order, so the order of the menu entries is
		// part of the check.
		Assert.Equal(new[] { "New Game", "Level selection", "Options", "Credits", "Exit" }, Texts("button"));
		Assert.Contains("Application.Quit", Click("Exit"));
		Assert.Contains("Ad destroyed: banner", Click("New Game"));
		Assert.Equal("Lab_1", Engine.Scene);
	}

	[Fact]
	public void Options_are_saved_by_Back_and_German_changes_the_texts() {
		Run("load menue");
		Assert.Equal(0.3f, PlayerPrefs.GetFloat("opt_walk"));
		Assert.Equal(2f, PlayerPrefs.GetFloat("opt_arrange"));
		Click("Options");
		// The first right arrow raises opt_walk from 0.3 to 0.4, and the last one raises
		// opt_arrange from 2 to 3, as the asserts below show.
		Click("arrowR");
		Click("arrowR", last: true);
		Click("  <size=20>Fog</size>");
		Click("  <size=20>Minimap(Easy)</size>");
		Click("flag_german");
		// Once German is chosen, Back is labelled Zurück, and clicking it is what writes every
		// option to PlayerPrefs.
		Click("Zurück");
		// The precision of 5 digits covers float rounding, since 0.3 plus 0.1 is not exactly 0.4
		// in float arithmetic.
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("opt_walk"), 5);
		Assert.Equal(3f, PlayerPrefs.GetFloat("opt_arrange"));
		Assert.Equal(1, PlayerPrefs.GetInt("opt_fog"));
		Assert.Equal(1, PlayerPrefs.GetInt("opt_minimap"));
		Assert.Equal(1, PlayerPrefs.GetInt("opt_lang"));
		Assert.Equal(new[] { "Neues Spiel", "Levelauswahl", "Optionen", "Credits", "Beenden" }, Texts("button"));
	}

	[Fact]
	public void Option_arrows_stop_at_the_slider_bounds() {
		// Each case starts at the bound that its arrow pushes toward, so both values must come
		// back unchanged.
		foreach(var (walk, view, arrow) in new[] { (0.9f, 6f, "arrowR"), (0.1f, 1f, "arrowL") }) {
			PlayerPrefs.SetFloat("opt_walk", walk);
			PlayerPrefs.SetFloat("opt_arrange", view);
			Run("load menue");
			Click("Options");
			Click(arrow);
			Click(arrow, last: true);
			Click("Back");
			Assert.Equal(walk, PlayerPrefs.GetFloat("opt_walk"));
			Assert.Equal(view, PlayerPrefs.GetFloat("opt_arrange"));
		}
	}

	[Fact]
	public void Credits_list_the_credit_lines_and_Back_returns() {
		Run("load menue");
		Click("Credits");
		Assert.Contains("<size=20>Lead Programmer: Alex Sample</size>", Texts("label"));
		Assert.Contains("<size=16>Soundeffects: soundbible.com</size>", Texts("label"));
		Click("Back");
		Assert.Contains("New Game", Texts("button"));
	}

	[Fact]
	public void Level_selection_rolls_for_the_interstitial_once_when_opened() {
		int shown = 0;
		for(int visit = 0; visit < 30; visit++) {
			Run("load menue");
			// Sixty extra frames give a roll made on every frame many chances to fire, which the
			// upper bound below would catch.
			string printed = Click("Level selection") + Run("frames 60");
			// Splitting on the marker yields one more piece than there are occurrences, so two
			// shows give three pieces and a count of 2.
			shown += printed.Split("Ad shown: interstitial").Length - 1;
			Click("Back");
		}
		// One in three visits; a roll on every frame would show it on nearly every visit.
		Assert.InRange(shown, 1, 24);
	}

	[Fact]
	public void Level_selection_moves_up_to_the_record_and_fades_into_the_level() {
		PlayerPrefs.SetInt("levels", 2);
		Run("load menue");
		Click("Level selection");
		// Extra left and right clicks must not go below Level 1 or past the stored record of 2.
		Click("←");
		Click("←");
		Assert.Contains("Level 1", Texts("button"));
		Click("→");
		Click("→");
		Click("→");
		Assert.Contains("Ad destroyed: banner", Click("Level 2"));
		// The scene changes only after the fade, so it is still "menue" right after the click and
		// becomes "Lab_2" after 120 frames.
		Assert.Equal("menue", Engine.Scene);
		Run("frames 120");
		Assert.Equal("Lab_2", Engine.Scene);
		PlayerPrefs.SetInt("levels", 10);
		Run("load menue");
		Click("Level 10");
		Run("frames 120");
		Assert.Equal("Lab_10_Android", Engine.Scene);
	}

	[Fact]
	public void Random_level_screen_shows_the_record_size_and_loads_Random() {
		// The record stored under random_levels sets the size shown in the button label, so 5
		// gives "Random 5 x 5".
		PlayerPrefs.SetInt("random_levels", 5);
		Run("load menue");
		Click("Level selection");
		// Opening the random screen already destroys the banner, before any level is chosen.
		Assert.Contains("Ad destroyed: banner", Click("Random Level"));
		Click("Back");
		Click("Random Level");
		Click("Random 5 x 5");
		Assert.Equal("Random", Engine.Scene);
	}
}
