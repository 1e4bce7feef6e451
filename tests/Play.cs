using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the game as the example does: its scene builders and its typed commands.</summary>
public abstract class Play
{
	static StringWriter printed;

	protected Play()
	{
		Game.Setup();
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Host.quit = false;
	}

	/// <summary>Loads the scene, runs the commands and returns what the game printed.</summary>
	protected static string Start(string scene, params string[] commands)
	{
		printed = new StringWriter();
		Console.SetOut(printed);
		Application.LoadLevel(scene);
		Host.Frame();
		return Run(commands);
	}

	/// <summary>Runs more commands and returns everything printed since Start.</summary>
	protected static string Run(params string[] commands)
	{
		foreach (var command in commands)
			Game.Run(command);
		return printed.ToString();
	}

	protected static bool Shown(string name) { return GameObject.Find(name) != null; }
}
