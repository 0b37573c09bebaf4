// Stand-ins for the ad, analytics and store plugins (Chartboost, AdMob, Google Analytics,
// EtceteraAndroid), which are not on these machines: no service is reached, each call prints
// one line saying what the service was asked to do.
using System;
using System.Collections.Generic;

public class GoogleAnalytics
{
	public static readonly GoogleAnalytics instance = new GoogleAnalytics();

	public void LogScreen(string title) { Console.WriteLine("GoogleAnalytics: screen logged: " + title); }
}

public enum CBLocation { Default }

public static class Chartboost
{
	static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

	public static void init(string appId, string appSignature, string otherAppId, string otherAppSignature, bool flag)
	{
		Console.WriteLine("Chartboost: set up");
	}

	public static void cacheMoreApps() { Console.WriteLine("Chartboost: more-apps page cached"); }

	public static void cacheInterstitial(CBLocation location)
	{
		cached.Add(location);
		Console.WriteLine("Chartboost: interstitial cached at " + location);
	}

	public static bool hasCachedInterstitial(CBLocation location) { return cached.Contains(location); }

	/// <summary>A shown interstitial is used up.</summary>
	public static void showInterstitial(CBLocation location)
	{
		cached.Remove(location);
		Console.WriteLine("Chartboost: interstitial shown at " + location);
	}

	public static void showMoreApps() { Console.WriteLine("Chartboost: more-apps page shown"); }
}

public enum AdMobBanner { SmartBanner }

public enum AdMobLocation { BottomCenter }

public static class AdMob
{
	public static void createBanner(string unitId, string otherUnitId, AdMobBanner banner, AdMobLocation location)
	{
		Console.WriteLine("AdMob: banner shown (" + banner + ", " + location + ")");
	}

	public static void destroyBanner() { Console.WriteLine("AdMob: banner removed"); }

	public static void requestInterstital(string unitId, string otherUnitId) { Console.WriteLine("AdMob: interstitial requested"); }
}

public static class EtceteraAndroid
{
	public static void openReviewPageInPlayStore(bool flag) { Console.WriteLine("EtceteraAndroid: store review page opened"); }
}
