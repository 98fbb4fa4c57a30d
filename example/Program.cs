// The host's part: loads scene "start" in the engine stand-in, runs the frame loop and reads one
// command a line from standard input, printing after each what there is to see:
//   click TEXT          presses the button with that text
//   touch X Y           a touch begins there (screen pixels, y up from the bottom)
//   drag X Y DX DY      a touch there moves by DX, DY
//   walk X Z SECONDS    the player's velocity takes it to X, Z in that many seconds
//   wait SECONDS        lets the game run
//   hit A, B            objects A and B touch (a child as "parent/child")
// It ends at Application.Quit or at the end of the input.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Console.WriteLine(Begin());
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null)
		{
			if (line.Trim() == "" || line.StartsWith("#")) continue;
			Console.WriteLine("> " + line.Trim());
			Console.WriteLine(Command(line));
		}
	}

	public static string Begin()
	{
		Application.quit = false;
		Time.time = 0;
		Time.timeScale = 1;
		Engine.played.Clear();
		Scenes.Register();
		Engine.Load("start");
		Engine.Frame();
		return Report(Engine.scene);
	}

	public static string Command(string line)
	{
		string before = Engine.scene;
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = line.Trim().Substring(words[0].Length).Trim();
		switch (words[0])
		{
			case "click":
				Engine.Click(rest);
				Frames(2);
				break;
			case "touch":
				Press(new Touch { phase = TouchPhase.Began, position = new Vector2(Number(words[1]), Number(words[2])) });
				break;
			case "drag":
				Press(new Touch { phase = TouchPhase.Moved, position = new Vector2(Number(words[1]), Number(words[2])), deltaPosition = new Vector2(Number(words[3]), Number(words[4])) });
				break;
			case "walk":
				GameObject player = GameObject.Find("Main Sphere");
				if (player == null) return "no Main Sphere here";
				int steps = FramesFor(Number(words[3]));
				Vector3 way = new Vector3(Number(words[1]), player.transform.position.y, Number(words[2])) - player.transform.position;
				player.rigidbody.velocity = way * (1 / (steps * Engine.Step * Time.timeScale));
				Frames(steps);
				player.rigidbody.velocity = new Vector3(0, 0, 0);
				break;
			case "wait":
				Frames(FramesFor(Number(words[1])));
				break;
			case "hit":
				string[] pair = rest.Split(',');
				GameObject a = Find(pair[0].Trim()), b = Find(pair[1].Trim());
				if (a == null || b == null) return "no such object: " + (a == null ? pair[0] : pair[1]).Trim();
				Touching(a, b);
				Touching(b, a);
				Frames(1);
				break;
			default:
				return "unknown command: " + words[0];
		}
		return Report(before);
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	static int FramesFor(float seconds) { return Math.Max(1, (int)Math.Round(seconds / (Engine.Step * Time.timeScale))); }

	// A scene loaded by the last frame gets one frame of its own before the report.
	static void Frames(int count)
	{
		for (int i = 0; (i < count || Engine.fresh) && !Application.quit; i++) Engine.Frame();
	}

	// The touch lasts one frame; one more frame shows what it did.
	static void Press(Touch touch)
	{
		Input.touches = new[] { touch };
		Engine.Frame();
		Input.touches = new Touch[0];
		Frames(1);
	}

	static GameObject Find(string path)
	{
		string[] names = path.Split('/');
		GameObject found = GameObject.Find(names[0]);
		for (int i = 1; i < names.Length && found != null; i++)
		{
			GameObject parent = found;
			found = null;
			foreach (Transform child in parent.transform)
				if (found == null && child.gameObject.name == names[i]) found = child.gameObject;
		}
		return found;
	}

	static void Touching(GameObject a, GameObject b)
	{
		Collision contact = new Collision { contacts = new[] { new ContactPoint { otherCollider = b.collider } } };
		a.SendMessage("OnCollisionEnter", contact);
		a.SendMessage("OnCollisionStay", contact);
		a.SendMessage("OnTriggerStay", b.collider);
	}

	public static string Report(string before)
	{
		List<string> lines = new List<string> { "scene: " + Engine.scene };
		if (before != Engine.scene) lines.Add("before loading: " + Texts(Engine.lastTextsOfScene));
		lines.Add("texts: " + Texts(Engine.texts));
		if (Engine.scroll.HasValue) lines.Add(string.Format(CultureInfo.InvariantCulture, "scroll: {0:0.##}, {1:0.##}", Engine.scroll.Value.x, Engine.scroll.Value.y));
		if (Engine.played.Count > 0) lines.Add("sounds: " + string.Join(", ", Engine.played));
		Engine.played.Clear();
		if (Engine.errors.Count > 0) lines.Add("errors: " + string.Join(", ", Engine.errors));
		Engine.errors.Clear();
		List<string> music = new List<string>();
		List<string> names = new List<string>();
		Dictionary<string, int> counts = new Dictionary<string, int>();
		foreach (GameObject go in Engine.objects)
		{
			if (!counts.ContainsKey(go.name)) names.Add(go.name);
			counts[go.name] = counts.GetValueOrDefault(go.name) + 1;
			foreach (AudioSource source in go.transform.GetComponentsInChildren<AudioSource>())
				if (source.gameObject == go && source.isPlaying && source.loop && source.volume > 0 && source.clip != null) music.Add(source.clip.name);
		}
		if (music.Count > 0) lines.Add("music: " + string.Join(", ", music));
		lines.Add("objects: " + string.Join(", ", names.ConvertAll(n => counts[n] > 1 ? n + " x" + counts[n] : n)));
		GameObject ground = GameObject.Find("terreno"), player = GameObject.Find("Main Sphere"), camera = GameObject.Find("Main Camera");
		if (Engine.scene == "game")
			lines.Add(string.Format(CultureInfo.InvariantCulture, "game: time {0:0.0} | score {1} | filled {2:0.#} | target {3}% | level {4} | world {5} | ground {6} | player {7} | camera {8}",
				gameLogicController.guiTime, gameLogicController.score, gameLogicController.areaRiempita, WorldGenerator.percentualeDiRiempimento,
				WorldGenerator.LEVEL, WorldGenerator.WORLD, ground == null ? "-" : ground.renderer.sharedMaterial?.name, player?.transform.position, camera?.transform.position));
		if (Application.quit) lines.Add("quit");
		return string.Join(Environment.NewLine, lines);
	}

	static string Texts(List<string> texts)
	{
		List<string> shown = new List<string>();
		foreach (string text in texts)
		{
			string t = (text ?? "").Replace("\n", " ").Trim();
			if (t.Length > 60) t = t.Substring(0, 57) + "...";
			if (t != "") shown.Add(t);
		}
		return string.Join(" | ", shown);
	}
}
