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
		}
	}

	static GameObject Make(string name, float x, float y, float z = 0, GameObject parent = null)
	{
		var o = new GameObject(name);
		if (parent != null) o.transform.parent = parent.transform;
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	/// <summary>A tappable HUD button: a 120x60 box.</summary>
	static GameObject Button(string name, string tag, float x, float y, GameObject parent = null)
	{
		var o = Make(name, x, y, 0, parent);
		o.tag = tag;
		o.transform.localScale = new Vector3(120, 60, 1);
		o.AddComponent<BoxCollider>();
		return o;
	}

	static Camera Camera(string name, string tag = "Untagged")
	{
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
}
