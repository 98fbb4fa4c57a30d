/*
 * Tests for starting and continuing games, the clock under difficulty and speed, the two camera
 * modes, the player label, restarts and moving on to the next level or world. Play.Begin saves the
 * level and world it is given, and the tests read PlayerPrefs and WorldGenerator afterwards to see
 * what the game stored.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void NewGameStartsLevelOneWorldOneAndSavesIt()
	{
		Play.Begin(3, 2);
		Play.Run("click Play");
		// A saved level 3 of world 2 exists, yet a new game starts at 1 and 1 and overwrites the
		// saved values.
		string game = Play.Run("click > Start new game");
		Assert.Contains("scene: game", game);
		Assert.DoesNotContain("errors:", game);
		Assert.Contains("Loading...", game);
		Assert.Contains("level 1 | world 1", game);
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		Assert.Equal(1, PlayerPrefs.GetInt("world"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void ContinueLoadsTheSavedLevelWithItsGroundAndMusic()
	{
		Play.Begin(2, 2);
		string game = Play.Run("click Continue");
		Assert.DoesNotContain("errors:", game);
		Assert.Contains("level 2 | world 2 | ground terreno_mondo2", game);
		Assert.Contains("music: musica_mondo2", game);
		Material ground = GameObject.Find("terreno").renderer.material;
		float x = ground.mainTextureScale.x;
		Play.Run("wait 1");
		// The ground's texture scale changes within one second, so the ground animates.
		Assert.NotEqual(x, ground.mainTextureScale.x);
	}

	[Fact]
	public void HighDifficultyGivesFortySecondsAndSlowSpeedHalfTime()
	{
		Play.Begin();
		// From the defaults, one click each moves speed to Slow and difficulty to High. Slow gives
		// a timeScale of 0.5, and High gives a 40 s clock that reads 39.0 after the wait.
		Play.Run("click Settings", "click Game speed:", "click Difficulty:", "click < Back");
		Play.Run("click Play", "click > Proceed", "click > Start new game");
		Assert.Equal(0.5f, Time.timeScale);
		Assert.Contains("time 39.0", Play.Run("wait 1"));
	}

	[Fact]
	public void MapCameraStandsAboveThePlayer()
	{
		Play.NewGame();
		// CAMERA_MODE 1 from Play.Begin is Map, the mode that three clicks cycle back to in
		// MenuTests. The camera ends 60 above the point (4, -3) that the player walked to.
		Assert.Contains("camera (4, 60, -3)", Play.Run("walk 4 -3 0.5"));
	}

	[Fact]
	public void DynamicCameraFollowsFromBehindAndAbove()
	{
		Play.Begin();
		// One click on Camera mode gives Dynamic, and the 5 s wait lets the follower settle before
		// its position is checked.
		Play.Run("click Settings", "click Camera mode:", "click < Back", "click Play", "click > Proceed", "click > Start new game", "wait 5");
		Transform camera = GameObject.Find("Main Camera").transform;
		Assert.Equal(60f, camera.GetComponent<SmoothFollow>().height);
		Assert.InRange(camera.position.y, 66f, 66.5f);
		Assert.InRange(camera.position.z, -10f, -9.5f);
	}

	[Fact]
	public void LabelFollowsThePlayerAndGoesWhenTimeRunsOut()
	{
		Play.NewGame();
		Play.Run("hit Main Sphere, bonusTempo", "walk 3 2 0.5");
		GameObject label = GameObject.Find("scrittaPersonaggio");
		// The label keeps the player's x and z and sits at height 6.5.
		Assert.Equal("(3, 6.5, 2)", label.transform.position.ToString());
		Assert.Contains("texts: Time UP", Play.Run("wait 63.8"));
		// The Time UP text still shows after the 63.8 s wait and is gone 0.3 s later, together
		// with the label object.
		Assert.DoesNotContain("Time UP", Play.Run("wait 0.3"));
		Assert.Equal(0, Play.Count("scrittaPersonaggio"));
	}

	[Fact]
	public void TimeOutAndGameOverRestartTheLevel()
	{
		Play.NewGame();
		Play.Run(Play.Fire, "walk 3 0 1");
		string restarted = Play.Run("wait 60");
		// Waiting out the clock with an open chain restarts the same level with a fresh clock and
		// no chain.
		Assert.Contains("time 59.", restarted);
		Assert.Contains("level 1 | world 1", restarted);
		Assert.Equal(0, Play.Count("serpente(Clone)"));
		Play.Run("wait 10");
		gameLogicController.gameOver = true;
		// Setting gameOver restarts within one 0.02 s step and clears the flag.
		Assert.Contains("time 60.0", Play.Run("wait 0.02"));
		Assert.False(gameLogicController.gameOver);
	}

	/// <summary>
	/// Three levels make a world. Level 1 goes to level 2, level 3 goes to level 1 of the next
	/// world, and level 3 of world 3 opens the final scene with world 4. Only the game scene saves
	/// the next level.
	/// </summary>
	[Theory]
	[InlineData(1, 1, "game", 2, 1)]
	[InlineData(3, 1, "game", 1, 2)]
	[InlineData(3, 3, "final", 1, 4)]
	public void FilledLevelGoesOn(int level, int world, string scene, int nextLevel, int nextWorld)
	{
		Play.Begin(level, world);
		Play.Run("click Continue");
		gameLogicController.areaRiempita = 100;
		Assert.Contains("scene: " + scene, Play.Run("wait 0.02"));
		Assert.Equal(nextLevel, WorldGenerator.LEVEL);
		Assert.Equal(nextWorld, WorldGenerator.WORLD);
		if (scene == "game") Assert.Equal(nextLevel, PlayerPrefs.GetInt("level"));
	}

	[Fact]
	public void LevelIsNotWonUnderTheFillTarget()
	{
		Play.NewGame();
		// A value of 99 is one below the 100 that FilledLevelGoesOn uses, and the game stays on
		// level 1 of world 1.
		gameLogicController.areaRiempita = 99;
		Assert.Contains("filled 99 | target 25% | level 1 | world 1", Play.Run("wait 1"));
	}
}
