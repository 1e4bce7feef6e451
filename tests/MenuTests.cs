/*
 * Tests for the splash screen, main menu and Utils: splash timing and quitting, the store links
 * and exit dialog, the orbiting menu camera, and the mapping from 960x640 to the screen.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void SplashLoadsTheMenuAfterTwoSecondsOrAtOnceOnATap()
	{
		// The splash holds the menu load for two seconds: it has not loaded at 1.9 s and has
		// loaded by 2.1 s.
		Assert.Contains("ad: load ad networks", Start("SplashScreen", "wait 1.9"));
		Assert.DoesNotContain("scene: MainMenu", Run());
		Assert.Contains("scene: MainMenu", Run("wait 0.2"));
		Assert.Equal(-1, Screen.sleepTimeout);

		Assert.Contains("scene: MainMenu", Start("SplashScreen", "tap Logo"));
		// Escape on the splash screen quits the application.
		Start("SplashScreen", "key Escape");
		Assert.True(Host.quit);
	}

	[Fact]
	public void MenuAsksBeforeQuittingOpensTheStoreAndPlays()
	{
		string output = Start("MainMenu", "tap Rate", "tap MoreApps", "key Escape");
		Assert.Contains("ad: Unity Ads initialised", output);
		Assert.Contains("open: market://details?id=com.example.racing", output);
		Assert.Contains("open: market://search?q=pub:Example Studio", output);
		Assert.True(Shown("ExitMenu"));

		Run("tap No", "wait 0.02");
		Assert.False(Shown("ExitMenu"));
		Assert.Contains("scene: LevelScreen", Run("tap Play", "wait 0.02"));

		Assert.False(Host.quit);
		// Quitting needs both Escape and Yes, and the quit message is the last thing printed.
		Assert.EndsWith("quit\n", Start("MainMenu", "key Escape", "tap Yes"));
		Assert.True(Host.quit);
	}

	[Fact]
	public void MenuCameraCirclesTheCar()
	{
		Start("MainMenu");
		Transform camera = GameObject.Find("MenuCamera").transform, car = GameObject.Find("Car").transform;
		Vector3 before = camera.position;
		Run("wait 2");
		Vector3 offset = car.position - camera.position;
		// In two seconds the camera travels over 10 units while staying 15 to 16 units from the
		// car horizontally, so it circles the car rather than drifting.
		Assert.True((camera.position - before).magnitude > 10);
		Assert.InRange(new Vector3(offset.x, 0, offset.z).magnitude, 15, 16);
		// It looks at the point y = 1 above the car.
		Assert.InRange((camera.forward - (offset + new Vector3(0, 1, 0)).normalized).magnitude, 0, 0.02f);
	}

	[Fact]
	public void LogoIsRescaledFromNineSixtyBySixForty()
	{
		Start("SplashScreen");
		Rect inset = GameObject.Find("Logo").GetComponent<GUITexture>().pixelInset;
		// 1280x720: x scales by width, y, width and height by height.
		Assert.Equal(new Rect(-320, -180, 540, 360), inset);
	}

	[Fact]
	public void UtilsMapFromNineSixtyBySixForty()
	{
		// The example's screen: 1280x720, so an x mapped through the height keeps 640/960 * 1280/720.
		Assert.Equal(640, Utils.getX(480), 3);
		// y scales by height alone: 320 × 720/640 = 360.
		Assert.Equal(360, Utils.getY(320), 3);
		Assert.Equal(640, Utils.percX(480), 3);
		Assert.Equal(360, Utils.percY(320), 3);
		Assert.Equal(new Vector3(32f / 9, 1, 2), Utils.getVector3(new Vector3(3, 1, 2)));
		// 6 × 2/3 × 16/9 = 64/9, the same mapping of x through the height as getVector3.
		Assert.Equal(64f / 9, Utils.getMultiObjPosX(6), 3);

		var obj = new GameObject("Sign").transform;
		obj.localScale = new Vector3(3, 2, 1);
		obj.localPosition = new Vector3(6, 5, 4);
		Assert.Equal(32f / 9, Utils.getMultiObjectX(obj), 3);
		Assert.Equal(16f / 3, Utils.getMultiObjectY(obj), 3);
		// makeMultiresObject maps the x of both scale and position as above and leaves y
		// unchanged.
		Utils.makeMultiresObject(obj);
		Assert.Equal(32f / 9, obj.localScale.x, 3);
		Assert.Equal(64f / 9, obj.localPosition.x, 3);
		Assert.Equal(5, obj.localPosition.y);

		Assert.Equal(Application.internetReachability != NetworkReachability.NotReachable, Utils.isInternetConnected());
		Host.Key(KeyCode.Escape);
		// The back key counts as pressed only in the frame of the key event; the next Host.Frame
		// clears it.
		Assert.True(new Utils().isBackKeyPressed());
		Host.Frame();
		Assert.False(new Utils().isBackKeyPressed());
	}
}
