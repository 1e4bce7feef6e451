// Stand-ins for the ad networks (Unity Ads, AdMob, LeadBolt, Chartboost, Heyzap), which are not
// rebuilt: each call prints which ad it stands for.
using System;
using System.Collections;

public class AdNetwork
{
	public static void loadAdNetwork() { Console.WriteLine("ad: load ad networks"); }
	public static void showAdMobInterstitial() { Console.WriteLine("ad: AdMob interstitial"); }
	public static void showLeadBoltAlert() { Console.WriteLine("ad: LeadBolt alert"); }
	public static void showLeadBoltInterstitial() { Console.WriteLine("ad: LeadBolt interstitial"); }
	public static void showChartboost() { Console.WriteLine("ad: Chartboost"); }
}

public class AdNetworkID_Android
{
	public static void InitializeUnityAds(bool testMode) { Console.WriteLine("ad: Unity Ads initialised"); }

	public static IEnumerator ShowUnityAds()
	{
		Console.WriteLine("ad: Unity Ads");
		yield break;
	}
}

public class HZInterstitialAd
{
	public static void show(string tag) { Console.WriteLine("ad: Heyzap interstitial"); }
}
