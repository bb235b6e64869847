/*
 * Checks that the intro holds for 120 frames, the one its load runs plus 119, then gives way to
 * the menu, and that Space, Escape or Return skip it but A does not.
 */
using UnityEngine;
using Xunit;

public class IntroTests : GameTest {
	[Fact]
	public void Intro_opens_the_menu_after_two_seconds() {
		Run("load intro", "frames 119");
		Assert.Equal("intro", Engine.Scene);
		Run("frames 1");
		Assert.Equal("menue", Engine.Scene);
	}

	[Fact]
	public void Intro_is_skipped_by_Space_Escape_or_Return_only() {
		Run("load intro", "key A");
		Assert.Equal("intro", Engine.Scene);
		foreach(string key in new[] { "Space", "Escape", "Return" }) {
			Run("load intro", "key " + key);
			Assert.Equal("menue", Engine.Scene);
		}
	}
}
