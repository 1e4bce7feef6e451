// Stand-in for the Unity engine (not Unity's code): input, time, application, saved preferences,
// screen, log and the few display components that the game's scripts call. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace UnityEngine
{
	public enum KeyCode { Escape, Mouse0 }

	public struct Touch
	{
		public Vector2 deltaPosition;
	}

	/// <summary>Read by the scripts; Host's setters stand for the player's taps, keys and drags.</summary>
	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static bool mouseDown, mouseUp, mouseHeld;
		internal static readonly List<Touch> touches = new List<Touch>();

		public static Vector3 mousePosition;
		public static int touchCount { get { return touches.Count; } }

		public static bool GetKey(KeyCode key) { return keys.Contains(key) || (key == KeyCode.Mouse0 && mouseHeld); }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>A frame is 0.02 s of game time, scaled by timeScale.</summary>
		public static float deltaTime { get { return Host.FrameSeconds * timeScale; } }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static string bundleIdentifier = "", companyName = "";
		public static int loadedLevel { get; internal set; }

		public static NetworkReachability internetReachability
		{
			get
			{
				return NetworkInterface.GetIsNetworkAvailable()
					? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
			}
		}

		/// <summary>Marks the scene to load at the start of the next frame.</summary>
		public static void LoadLevel(string name)
		{
			if (Array.IndexOf(Host.Scenes, name) < 0)
				Console.WriteLine("error: scene '" + name + "' is not in the build list");
			else
				Host.pending = name;
		}

		public static void LoadLevel(int index) { LoadLevel(Host.Scenes[index]); }

		public static void Quit()
		{
			Console.WriteLine("quit");
			Host.quit = true;
		}

		public static void OpenURL(string url) { Console.WriteLine("open: " + url); }
	}

	/// <summary>Integers kept in the file PlayerPrefs.txt in the working directory.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
					values = File.Exists(FileName)
						? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
						: new Dictionary<string, int>();
				return values;
			}
		}

		static void Save() { File.WriteAllLines(FileName, Values.Select(p => p.Key + "=" + p.Value)); }

		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		public static int GetInt(string key)
		{
			int value;
			return Values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) { Values[key] = value; Save(); }
		public static void DeleteAll() { Values.Clear(); Save(); }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		/// <summary>Draws nothing: there is no renderer.</summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class ExecuteInEditModeAttribute : Attribute { }
}
