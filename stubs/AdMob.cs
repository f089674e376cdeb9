// Stand-in for the AdMob Android ad plug-in (AdMobAndroid, AdMobAndroidAd, AdMobAdPlacement): there is no ad service here; it logs what the service would do and keeps whether a banner is up.
using System;

public enum AdMobAndroidAd { smartBanner }

public enum AdMobAdPlacement { BottomCenter }

public static class AdMobAndroid
{
	public static bool bannerUp;

	public static void init(string publisherId) => Console.WriteLine("Ad: init " + publisherId);

	public static void createBanner(AdMobAndroidAd type, AdMobAdPlacement placement)
	{
		bannerUp = true;
		Console.WriteLine("Ad: banner " + type + " at " + placement);
	}

	public static void destroyBanner()
	{
		bannerUp = false;
		Console.WriteLine("Ad: banner removed");
	}

	public static void requestInterstital(string unitId) => Console.WriteLine("Ad: interstitial requested " + unitId);

	public static void displayInterstital() => Console.WriteLine("Ad: interstitial shown");
}
