/*
 * Race scene tests cover the intro camera path, skip and countdown, the race timer under pause,
 * finishing and crashing, and the ad chosen on skip. All of them are driven through Play's scene
 * loads and commands.
 */
using UnityEngine;
using Xunit;

public class RaceTests : Play
{
	static string Timer() { return GameObject.Find("Timer").GetComponent<TextMesh>().text; }

	[Fact]
	public void IntroFliesThePathThenCountsDownToTheHud()
	{
		Assert.Contains("customNodeIndex:0", Start("level 2"));
		Transform camera = GameObject.Find("PathCamera").transform;
		Vector3 start = camera.position;
		// At 14.9 s the intro is still flying: the camera has moved over 20 units and Skip is
		// still shown.
		Run("wait 14.9");
		Assert.True((camera.position - start).magnitude > 20);
		Assert.True(Shown("Skip"));
		Assert.False(Shown("Paddles"));

		// By 15.1 s the intro has ended, its camera is off and the countdown shows 3; GO follows
		// 1.5 s later and the race HUD 0.5 s after that.
		Run("wait 0.2");
		Assert.False(Shown("Skip"));
		Assert.False(camera.GetComponent<Camera>().enabled);
		Assert.True(Shown("3"));
		Run("wait 1.5");
		Assert.True(Shown("GO"));
		Assert.False(Shown("Paddles"));
		Run("wait 0.5");
		Assert.True(Shown("Paddles") && Shown("Pause") && Shown("Timer"));
		Assert.False(Shown("3"));
	}

	[Fact]
	public void PathCameraStopsAtTheLastNodeOfAnOpenPath()
	{
		Start("level 2");
		// With the path open, the camera must end on its last node, index 7, with no exception
		// printed.
		GameObject.Find("Path").GetComponent<PathWay>().isCircular = false;
		string printed = Run("wait 14.9");
		Assert.DoesNotContain("Exception", printed);
		Assert.Equal(7, GameObject.Find("PathCamera").GetComponent<Way_Points>().currentNodeIndex);
	}

	[Fact]
	public void SkipCutsToTheCountdownAndAlternatesAds()
	{
		bool unityAds = Start("level 1", "tap Skip").Contains("ad: Unity Ads");
		Assert.False(Shown("Skip"));
		Assert.True(Shown("3"));
		Run("wait 2");
		Assert.True(Shown("Paddles"));

		Assert.Contains(unityAds ? "ad: AdMob interstitial" : "ad: Unity Ads", Start("level 1", "tap Skip"));
		Assert.Contains(unityAds ? "ad: Unity Ads" : "ad: AdMob interstitial", Start("level 1", "tap Skip"));
	}

	[Fact]
	public void TimerCountsGameTimeAndStopsWhilePaused()
	{
		// Level 6 has no intro wait: the countdown ends after 2 s.
		Start("level 6", "wait 2.1", "wait 75");
		// 75 s of racing reads 00:01:15; the 10 s paused below add nothing, and 5 s after Resume
		// give 00:01:20.
		Assert.Equal("00:01:15", Timer());
		Assert.Contains("ad: LeadBolt alert", Run("tap Pause", "wait 10"));
		Assert.True(Shown("PauseMenu"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("00:01:15", Timer());

		Run("tap Resume", "wait 5");
		Assert.False(Shown("PauseMenu"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("00:01:20", Timer());
		Assert.Contains("scene: MainMenu", Run("tap Pause", "tap MainMenu", "wait 0.02"));
	}

	[Fact]
	public void FinishingTheHighestLevelUnlocksTheNextAndShowsLevelEnd()
	{
		PlayerPrefs.SetInt("levelsUnlocked", 3);
		PlayerPrefs.SetInt("CurrentLevel", 3);
		Start("level 3", "tap Skip", "wait 3", "move Car -500 0 100", "wait 0.1");
		string timer = Timer();
		Assert.True(Shown("Fireworks"));
		Assert.False(Shown("Paddles"));
		Assert.Equal(4, PlayerPrefs.GetInt("levelsUnlocked"));
		Run("wait 6.8");
		Assert.False(Shown("LevelEnd"));
		// The level end screen appears between 6.9 and 7.1 s after the finish, and it freezes both
		// time and the timer.
		Run("wait 0.2");
		Assert.True(Shown("LevelEnd"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(timer, Timer());

		// A retry runs the clock again; finishing level 3 again, below the highest, unlocks nothing.
		Run("tap Retry", "wait 0.02", "tap Skip", "wait 3");
		// After the 2 s countdown, the remaining 1 s of the 3 s wait reads 00:00:01, so the timer
		// restarted from zero.
		Assert.Equal("00:00:01", Timer());
		Run("move Car -500 0 100", "wait 7.1");
		Assert.Equal(4, PlayerPrefs.GetInt("levelsUnlocked"));
		Assert.Contains("scene: LevelScreen", Run("tap Next", "wait 0.02"));
	}

	[Fact]
	public void CrashingShowsGameOverAndRetryReloads()
	{
		Start("level 6", "wait 3", "move Car -530 0 0", "wait 0.1");
		string timer = Timer();
		Assert.True(Shown("Explosion"));
		Run("wait 1");
		Assert.True(Shown("GameOver"));
		Assert.True(Shown("Car"));
		Run("wait 0.5");
		// The car is still shown at 1 s and gone by 1.5 s, while the timer keeps its value from
		// the crash.
		Assert.False(Shown("Car"));
		Assert.Equal(timer, Timer());

		Assert.Contains("scene: level 6", Run("tap Retry", "wait 0.02"));
		Assert.True(Shown("Car"));
		Assert.False(Shown("GameOver"));
	}
}
