/*
 * Build picks a builder by scene name. Host.Load calls it inside a frame, and Awake and Start run
 * later in that same frame, so every object and field a script reads there is made and set here
 * first. Objects under a parent that SetActive(false) hides stay out of GameObject.Find and the
 * frame loop until a script shows the parent again.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds each scene in code, as Unity would from its scene file. HUD objects stand at their screen
/// position in pixels; world objects stand away from the screen rectangle, so taps never reach them.
/// </summary>
public static class Scenes
{
	public static void Build(string name)
	{
		switch (name)
		{
			case "SplashScreen": SplashScreen(); break;
			case "MainMenu": MainMenu(); break;
			case "LevelScreen": LevelScreen(); break;
			case "SelectLevel": SelectLevel(); break;
			// Any other name must be level N: level 7 gives Substring(6) = 7. LoadLevel only
			// queues names in Host.Scenes, so only those reach here.
			default: Level(int.Parse(name.Substring("level ".Length))); break;
		}
	}

	static GameObject Make(string name, float x, float y, float z = 0, GameObject parent = null)
	{
		var o = new GameObject(name);
		// The parent is set before the position so the world point given becomes an offset from
		// the parent: Node0, asked for at (-940, 10, 0) under a path at (-1000, 10, 0), gets
		// localPosition (60, 0, 0).
		if (parent != null) o.transform.parent = parent.transform;
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	static BoxCollider Box(string name, string tag, Vector3 at, Vector3 size, GameObject parent = null)
	{
		var o = Make(name, at.x, at.y, at.z, parent);
		o.tag = tag;
		o.transform.localScale = size;
		return o.AddComponent<BoxCollider>();
	}

	/// <summary>A tappable HUD button: a 120x60 box.</summary>
	static GameObject Button(string name, string tag, float x, float y, GameObject parent = null)
	{
		return Box(name, tag, new Vector3(x, y, 0), new Vector3(120, 60, 1), parent).gameObject;
	}

	static Camera Camera(string name, string tag = "Untagged")
	{
		// Cameras sit over the middle of the 1280x720 screen, 10 units back from the HUD plane.
		var o = Make(name, 640, 360, -10);
		o.tag = tag;
		return o.AddComponent<Camera>();
	}

	static void SplashScreen()
	{
		var logo = Make("Logo", 640, 360);
		// Authored for 960x640.
		logo.AddComponent<GUITexture>().pixelInset = new Rect(-240, -160, 480, 320);
		logo.AddComponent<MultiresolutionObject>();
		Make("SpalshScreen", 0, 0).AddComponent<SpalshScreen>().logo = logo;
	}

	static void MainMenu()
	{
		var exitMenu = Make("ExitMenu", 0, 0);
		Button("Yes", "yesbutton", 540, 300, exitMenu);
		Button("No", "nobutton", 740, 300, exitMenu);
		exitMenu.SetActive(false);
		var menu = Make("MainMenuController", 0, 0).AddComponent<MainMenuController>();
		menu.hudcamera = Camera("HudCamera");
		menu.exitmenu = exitMenu;
		Button("Play", "playbutton", 640, 420);
		Button("Rate", "rate", 440, 160);
		Button("MoreApps", "moreapps", 840, 160);
		var car = Make("Car", -2000, 0, 0);
		var live = Make("MenuCamera", -2000, 3, -15).AddComponent<livemenuscript>();
		live.gameObject.AddComponent<Camera>();
		live.target = car;
		live.translateX = 0.2f;
		live.y = 1;
	}

	/// <summary>Level N's button: five a row, two rows.</summary>
	static Vector3 LevelPosition(int n) { return new Vector3(160 + (n - 1) % 5 * 240, 520 - (n - 1) / 5 * 200, 0); }

	static void LevelScreen()
	{
		Camera("Main Camera", "MainCamera");
		var levels = Make("LevelsScript", 0, 0).AddComponent<LevelsScript>();
		levels.levelLockIcons = new GameObject[10];
		levels.levelHighlighters = new GameObject[10];
		for (int n = 1; n <= 10; n++)
		{
			// Level 7: (7-1)%5 = 1 gives x = 400 and (7-1)/5 = 1 gives y = 320, the second button
			// of the lower row.
			Vector3 at = LevelPosition(n);
			Button("Level" + n, "Untagged", at.x, at.y);
			// Lock and highlighter share the button's x and y, one unit to either side in z; index
			// n - 1 holds level n.
			levels.levelLockIcons[n - 1] = Make("Lock" + n, at.x, at.y, -1);
			levels.levelHighlighters[n - 1] = Make("Highlighter" + n, at.x, at.y, 1);
		}
		levels.nextButton = Button("Next", "NextButton", 1180, 60);
		levels.nextButton.SetActive(false);
		Button("Back", "backbutton", 100, 60);
		Button("Home", "HomeButton", 260, 60);
		Make("Background", 0, 360, 100).AddComponent<LevelsBackgroundSmoothMovement>();
	}

	static void SelectLevel()
	{
		var camera = Camera("Main Camera", "MainCamera");
		var levels = Make("Levels", 0, 0);
		for (int n = 1; n <= 10; n++)
		{
			Vector3 at = LevelPosition(n);
			var level = Make("Level" + n, at.x, at.y, 0, levels);
			// These level objects carry the 120x60 size in localScale but get no BoxCollider or
			// tag, unlike LevelScreen's Level buttons.
			level.transform.localScale = new Vector3(120, 60, 1);
			Make("Lock" + n, at.x, at.y, -1, level);
		}
		Button("BackButton", "Untagged", 100, 60);
		var select = Make("SelectLevel", 0, 0).AddComponent<SelectLevel>();
		select.levels = levels;
		select.hudcamera = camera;
	}

	/// <summary>A hidden panel of buttons, given as name and tag pairs, one under another.</summary>
	static GameObject Panel(string name, params string[] buttons)
	{
		var panel = Make(name, 0, 0);
		// Needs an even count of strings. The pair index i steps 0, 2, 4, so three buttons land at
		// y 460, 360 and 260.
		for (int i = 0; i < buttons.Length; i += 2)
			Button(buttons[i], buttons[i + 1], 640, 460 - 50 * i, panel);
		panel.SetActive(false);
		return panel;
	}

	static void Level(int levelno)
	{
		Make("Broadcaster", 0, 0).AddComponent<EventBroadcaster>();
		var prefabs = Make("Prefabs", 0, 0);
		// Hidden, so the digits and the explosion made under it stay out of the frame loop and
		// Find.
		prefabs.SetActive(false);
		var game = Make("GameController", 0, 0).AddComponent<GameController>();
		game.levelno = levelno;
		game.digits = new[] { "3", "2", "1", "GO" }.Select(digit =>
		{
			var o = Make(digit, 0, 0, 0, prefabs);
			o.AddComponent<TextMesh>().text = digit;
			return o;
		}).ToArray();
		game.hudcamera = Camera("HudCamera");
		game.skipbutton = Button("Skip", "skip", 1180, 660);
		game.pausebutton = Button("Pause", "pausebutton", 100, 660);
		game.pausebutton.SetActive(false);
		game.paddles = Make("Paddles", 640, 100);
		game.timevalue = Make("Timer", 640, 680);
		game.timetaken = game.timevalue.AddComponent<TextMesh>();
		game.pausemenu = Panel("PauseMenu", "Resume", "resume", "MainMenu", "mainmenu", "Retry", "retry");
		game.LevelEnd = Panel("LevelEnd", "Next", "nextbutton", "MainMenu", "mainmenu", "Retry", "retry");
		game.gameover = Panel("GameOver", "Retry", "retry", "MainMenu", "mainmenu");

		// The path comes before its camera, so PathWay gathers its nodes before Way_Points starts.
		var path = Make("Path", -1000, 10, 0).AddComponent<PathWay>();
		path.isCircular = true;
		for (int n = 0; n < 8; n++)
			Make("Node" + n, -1000 + 60 * (float)Math.Cos(n * Math.PI / 4), 10, 60 * (float)Math.Sin(n * Math.PI / 4), path.gameObject);
		game.pathcamera = Make("PathCamera", -1000, 10, -60).AddComponent<Camera>();
		var way = game.pathcamera.gameObject.AddComponent<Way_Points>();
		way.path = path;
		// Children keep creation order, so child 0 is Node0.
		way.objectToMoveTowards = path.transform.GetChild(0);
		way.isCustomStart = true;
		way.speed = 30;
		way.turnSpeed = 3;

		var car = Box("Car", "Untagged", new Vector3(-500, 0, 0), new Vector3(2, 1, 4)).gameObject.AddComponent<carcollision>();
		car.fireworks = Make("Fireworks", -500, 5, 100);
		car.fireworks2 = Make("Fireworks2", -500, 5, 100);
		car.Paddles = game.paddles;
		car.explosion = Make("Explosion", 0, 0, 0, prefabs);
		Box("FinishLine", "finishline", new Vector3(-500, 0, 100), new Vector3(20, 5, 1)).isTrigger = true;
		Box("Wall", "crash", new Vector3(-530, 0, 0), new Vector3(1, 5, 200));
	}
}
