// Starts the example afresh for each test, as a new run would, and feeds it commands.
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	public const string Fire = "touch 730 70";

	// A new run: first settings, no other saved game than the one given.
	public static string Begin(int savedLevel = 0, int savedWorld = 0)
	{
		WorldGenerator.CAMERA_MODE = WorldGenerator.GAME_SPEED = WorldGenerator.GAME_DIFFICULTY = 1;
		WorldGenerator.CELL_MODE = WorldGenerator.GRAVITY_MODE = WorldGenerator.LEVEL = WorldGenerator.WORLD = 1;
		gameLogicController.score = 0;
		WorldGenerator.idTessuto = 0;
		PlayerPrefs.file = Path.Combine(Path.GetTempPath(), "prefs-" + System.Guid.NewGuid() + ".txt");
		if (savedLevel > 0)
		{
			PlayerPrefs.SetInt("level", savedLevel);
			PlayerPrefs.SetInt("world", savedWorld);
		}
		return Program.Begin();
	}

	// Runs the commands in order and gives the report of the last.
	public static string Run(params string[] commands)
	{
		string report = null;
		foreach (string command in commands) report = Program.Command(command);
		return report;
	}

	public static string NewGame()
	{
		Begin();
		return Run("click Play", "click > Proceed", "click > Start new game");
	}

	public static int Count(string name)
	{
		int n = 0;
		foreach (GameObject go in Engine.objects) if (go.name == name) n++;
		return n;
	}
}
