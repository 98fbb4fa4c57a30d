/*
 * Tests for the menu pages: navigating between them, showing Continue, cycling the settings,
 * scrolling Help and exiting from the final page. Buttons appear in the report's texts in
 * brackets, in drawing order, and "click" presses the button with that text.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void HomePageOpensEachPageAndBackReturnsHome()
	{
		string home = Play.Begin();
		Assert.Contains("texts: [Play] | [Settings] | [Help] | [About] | [Exit]", home);
		Assert.Contains("About:", Play.Run("click About"));
		Assert.Contains("texts: [Play] | [Settings]", Play.Run("click < Back to menu"));
		Assert.Contains("Settings:", Play.Run("click Settings"));
		Assert.Contains("texts: [Play]", Play.Run("click < Back"));
		string exit = Play.Run("click Exit");
		Assert.True(Application.quit);
		// The report of the Exit click ends with "quit" once Application.Quit has run.
		Assert.EndsWith("quit", exit);
	}

	[Fact]
	public void ContinueShowsOnlyWithASavedLevel()
	{
		Assert.Contains("[Play] | [Continue] | [Settings]", Play.Begin(2, 1));
		// With 0 for the saved level, Play.Begin saves nothing, so Continue is not drawn.
		Assert.DoesNotContain("[Continue]", Play.Begin(0, 0));
	}

	[Fact]
	public void SettingsCycleAndShowTheirValues()
	{
		Play.Begin();
		Play.Run("click Settings");
		// Each click advances one setting. The camera cycles Dynamic, Top, Map; speed toggles
		// between Normal and Slow; difficulty goes to High; and cells go from Fixed to Dynamic,
		// which is CELL_MODE 2.
		Assert.Contains("Dynamic | Normal | Normal | Fixed", Play.Run("click Camera mode:"));
		Assert.Contains("Top | Normal | Normal | Fixed", Play.Run("click Camera mode:"));
		Assert.Contains("Map | Normal | Normal | Fixed", Play.Run("click Camera mode:"));
		Assert.Contains("Map | Slow | Normal | Fixed", Play.Run("click Game speed:"));
		Assert.Contains("Map | Slow | High | Fixed", Play.Run("click Difficulty:"));
		Assert.Contains("Map | Slow | High | Dynamic", Play.Run("click Cells:"));
		Assert.Contains("Map | Normal | High | Dynamic", Play.Run("click Game speed:"));
		Assert.Equal(2, WorldGenerator.CELL_MODE);
	}

	[Fact]
	public void HelpScrollsWithADragOnThePage()
	{
		Play.Begin();
		Assert.Contains("scroll: 0, 0", Play.Run("click Help"));
		Assert.Contains("scroll: -10, 10", Play.Run("drag 400 240 30 30"));
		// Neither a drag that starts at y 475, near the edge of the 480-high screen, nor a plain
		// touch moves the scroll position.
		Assert.Contains("scroll: -10, 10", Play.Run("drag 400 475 0 30"));
		Assert.Contains("scroll: -10, 10", Play.Run("touch 400 240"));
	}

	[Fact]
	public void ClosingPageExitQuits()
	{
		Play.Begin();
		// Loading "final" directly skips the levels, and one 0.02 s step draws the page.
		Engine.Load("final");
		string page = Play.Run("wait 0.02");
		Assert.Contains("CONGRATULATIONS!", page);
		Assert.Contains("[< Exit!]", page);
		Assert.EndsWith("quit", Play.Run("click < Exit!"));
	}
}
