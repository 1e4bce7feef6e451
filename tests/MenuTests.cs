using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void SplashLoadsTheMenuAfterTwoSecondsOrAtOnceOnATap()
	{
		Assert.Contains("ad: load ad networks", Start("SplashScreen", "wait 1.9"));
		Assert.DoesNotContain("scene: MainMenu", Run());
		Assert.Contains("scene: MainMenu", Run("wait 0.2"));
		Assert.Equal(-1, Screen.sleepTimeout);

		Assert.Contains("scene: MainMenu", Start("SplashScreen", "tap Logo"));
	}
}
