/*
 * Main calls Setup, queues the start scene (the first argument, else SplashScreen) and runs one
 * frame so that scene is built and started. It then hands each input line to Run. Run splits the
 * line on spaces and turns the first word into Host input calls. Each call is followed by
 * Host.Frame, so the scripts read the input in that frame before Frame clears it.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: does Unity's part. It registers the build list and the scene builders, loads the first
/// scene and runs the typed commands that stand for the player (see README.md).
/// </summary>
public static class Game
{
	public static void Setup()
	{
		Host.Scenes = new[] { "SplashScreen", "MainMenu", "LevelScreen", "SelectLevel" }
			.Concat(Enumerable.Range(1, 10).Select(n => "level " + n)).ToArray();
		Host.Builder = Scenes.Build;
		// As Unity's player settings would set them.
		Application.bundleIdentifier = "com.example.racing";
		Application.companyName = "Example Studio";
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	static GameObject Find(string name)
	{
		var found = GameObject.Find(name);
		if (found == null) Console.WriteLine("no active object " + name);
		return found;
	}

	/// <summary>Runs one typed command.</summary>
	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string rest = string.Join(" ", words.Skip(1));
		float x, y;
		switch (words[0])
		{
			case "wait":
				// Frames are counted on unscaled time: wait 1 gives 1 / 0.02 = 50 frames whatever
				// Time.timeScale is, and the loop stops early once the game quits.
				for (int i = 0; i < Math.Round(Number(words[1]) / Host.FrameSeconds) && !Host.quit; i++)
					Host.Frame();
				break;
			case "tap":
				Vector3 at;
				// Exactly two numbers after tap are a screen point; anything else is taken as an
				// object name. Down and up fall in separate frames, so GetMouseButtonDown and
				// GetMouseButtonUp are each true in one frame.
				if (words.Length == 3 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
					&& float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
					at = new Vector3(x, y, 0);
				else
				{
					var target = Find(rest);
					if (target == null) return;
					at = target.transform.position;
				}
				Host.MouseDown(at);
				Host.Frame();
				Host.MouseUp();
				Host.Frame();
				break;
			case "key":
				Host.Key(Enum.Parse<KeyCode>(words[1]));
				Host.Frame();
				break;
			case "drag":
				Host.Drag(new Vector2(Number(words[1]), Number(words[2])));
				Host.Frame();
				break;
			case "move":
				// The last three words are x, y and z, and the words between the command and them
				// form the name: move Main Camera 1 2 3 has six words, so Take(2) gives Main
				// Camera.
				var moved = Find(string.Join(" ", words.Skip(1).Take(words.Length - 4)));
				if (moved != null)
					moved.transform.position = new Vector3(Number(words[^3]), Number(words[^2]), Number(words[^1]));
				break;
			case "look":
				Console.WriteLine("timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
				foreach (var o in Host.ActiveObjects)
				{
					var text = o.GetComponent<TextMesh>();
					var texture = o.GetComponent<GUITexture>();
					Console.WriteLine("  " + o.name + " " + o.transform.position
						+ (text != null ? " text \"" + text.text + "\"" : "")
						+ (texture != null ? " inset " + texture.pixelInset : ""));
				}
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
	}

	static void Main(string[] args)
	{
		Setup();
		Application.LoadLevel(args.Length > 0 ? args[0] : "SplashScreen");
		Host.Frame();
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
			Run(line);
	}
}
