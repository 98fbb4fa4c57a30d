// Stand-in for the Unity engine: time, scenes, resources, saved preferences, screen and touches.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		// Advanced by the frame loop, scaled by timeScale.
		public static float time, deltaTime;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	public enum TouchPhase { Began, Moved }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		// Set by the host.
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
	}

	public static class Resources
	{
		static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static void Register(string path, Object asset) { assets[path] = asset; }

		public static Object Load(string path)
		{
			Object asset;
			assets.TryGetValue(path, out asset);
			return asset;
		}
	}

	public static class Application
	{
		public static bool quit;

		// The host's scene under that name takes the place of this one at the end of the frame.
		public static void LoadLevel(string scene) { Engine.nextScene = scene; }
		public static void Quit() { quit = true; }
	}

	// Kept in a file, one "key=value" a line, as the engine keeps them between runs.
	public static class PlayerPrefs
	{
		public static string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-stand-in", "playerprefs.txt");

		static Dictionary<string, int> Read()
		{
			Dictionary<string, int> values = new Dictionary<string, int>();
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
				{
					string[] pair = line.Split('=');
					if (pair.Length == 2) values[pair[0]] = int.Parse(pair[1]);
				}
			return values;
		}

		public static int GetInt(string key)
		{
			int value;
			Read().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> values = Read();
			values[key] = value;
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values) lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(file, lines);
		}
	}
}
