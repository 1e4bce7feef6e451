/*
 * Level selection tests: each loads a scene through Play, drives it with commands and checks shown
 * objects, printed output and PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class LevelSelectTests : Play
{
	[Fact]
	public void LevelScreenSelectsUnlockedLevelsAndLoadsThem()
	{
		Start("LevelScreen");
		// PlayerPrefs are cleared for each test, so only level 1 starts unlocked.
		Assert.Equal(1, PlayerPrefs.GetInt("levelsUnlocked"));
		Assert.False(Shown("Lock1"));
		Assert.True(Shown("Lock2"));
		Assert.False(Shown("Highlighter1"));

		Run("tap Level2");
		Assert.False(Shown("Next"));
		Run("tap Level1");
		Assert.True(Shown("Highlighter1"));
		Assert.True(Shown("Next"));
		// A tap at this screen point clears the selection and hides Next.
		Run("tap 640 700");
		Assert.False(Shown("Next"));

		Assert.Contains("scene: level 1", Run("tap Level1", "tap Next", "wait 0.02"));
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel"));
	}

	[Theory]
	[InlineData("LevelScreen", "tap Back")]
	[InlineData("LevelScreen", "tap Home")]
	[InlineData("LevelScreen", "key Escape")]
	[InlineData("SelectLevel", "tap BackButton")]
	[InlineData("SelectLevel", "key Escape")]
	public void LevelScreensGoBackToTheMenu(string scene, string command)
	{
		Assert.Contains("scene: MainMenu", Start(scene, command, "wait 0.02"));
	}

	[Fact]
	public void LevelScreenAlternatesHeyzapAndChartboost()
	{
		// The first load decides which network shows, and the next two loads must alternate from
		// it.
		bool heyzap = Start("LevelScreen").Contains("ad: Heyzap");
		Assert.Contains(heyzap ? "ad: Chartboost" : "ad: Heyzap", Start("LevelScreen"));
		Assert.Contains(heyzap ? "ad: Heyzap" : "ad: Chartboost", Start("LevelScreen"));
	}

	[Fact]
	public void BackgroundFollowsADragClampedAndSmoothed()
	{
		Start("LevelScreen", "drag -100 0", "wait 0.1");
		Transform background = GameObject.Find("Background").transform;
		// At 0.1 s the background is still between 0 and its target: a -100 drag settles at -50,
		// and a -2000 one settles at the -250 clamp.
		Assert.InRange(background.position.x, -49, -1);
		Run("wait 3");
		Assert.Equal(-50, background.position.x, 1);
		Run("drag -2000 0", "wait 5");
		Assert.Equal(-250, background.position.x, 1);
	}

	[Fact]
	public void SelectLevelLoadsOnlyUnlockedLevelsASecondLater()
	{
		PlayerPrefs.SetInt("levelsUnlocked", 5);
		Start("SelectLevel", "tap Level6", "wait 1.5");
		Assert.True(Shown("Lock6"));
		Assert.False(Shown("Lock5"));

		// Loading waits about a second: nothing has loaded at 0.9 s, and level 5 has loaded by 1.1
		// s.
		Assert.DoesNotContain("scene: level", Run("tap Level5", "wait 0.9"));
		Assert.Contains("scene: level 5", Run("wait 0.2"));
		Assert.Equal(5, PlayerPrefs.GetInt("CurrentLevel"));
	}
}
