/*
 * Checks the main menu and level selection through the console host: presses with click sounds and
 * pressed textures, Escape, the store links, the overlay message and swipes.
 */
using Xunit;

public class MenuTests
{
	const string SwipeLeft = "drag 500 300 300 300\n", SwipeRight = "drag 300 300 500 300\n";

	[Fact]
	public void PlayShowsItsPressAndOpensTheLevelSelection()
	{
		Game.InOrder(Game.Play("press play\n"), "sound: click", "play: play pressed\nadPanel: ad panel\nadmob: admob", "play: play\n", "[SceneSelection]");
	}

	[Fact]
	public void EscapeHidesTheAdPanelThenQuits()
	{
		// The second Escape quits, so the loop ends and press rate never runs.
		string output = Game.Play("key Escape\nkey Escape\npress rate\n");
		Assert.Contains("[MainMenu]\nplay: play\nrate: rate", output);
		Assert.DoesNotContain("sound: click", output);
	}

	[Fact]
	public void RateAndMoreOpenTheirStorePages()
	{
		Game.InOrder(Game.Play("press rate\npress more\n"),
			"sound: click", "rate: rate pressed", "open https://play.google.com/store/apps/details?", "rate: rate\n",
			"sound: click", "more: more pressed", "open https://play.google.com/store/apps/developer?", "more: more\n");
	}

	[Fact]
	public void OverlayShowsTheMessage()
	{
		// Empty input still plays the first frame of MainMenu, which Load runs.
		Assert.Contains("label: Swipe to choose a level", Game.Play(""));
	}

	[Fact]
	public void SwipesChooseTheLevelBetweenOneAndSeven()
	{
		// Each visit starts a new SwipeControl at 0: the right swipe stays at 0, one left swipe
		// gives 1, six give the top value 6, and a right swipe then gives 5.
		string output = Game.Play("press play\n" + SwipeRight + "press play\nkey Escape\n" + SwipeLeft + "press play\nkey Escape\n"
			+ Game.Repeat(SwipeLeft, 6) + "press play\n" + SwipeRight + "press play\n");
		Game.InOrder(output, "[level1]", "[level2]", "Level7\n[SceneSelection]", "[level6]");
	}
}
