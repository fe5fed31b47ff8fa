// Stand-ins for the ad networks the game shows: Unity Ads (UnityEngine.Advertisements),
// Chartboost (ChartboostSDK) and the AdMob plugin (GoogleMobileAds and its scene script
// GoogleMobileAdsDemoScript). No ad is fetched; each prints what it would show.
using System;
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize(string gameId, bool testMode) => initialized = true;
		public static bool IsReady() => initialized;
		public static bool IsReady(string placementId) => initialized;
		public static void Show() => Show("video", null);

		// A shown ad plays to its end.
		public static void Show(string placementId, ShowOptions options)
		{
			Console.WriteLine("Unity Ads: " + placementId + " ad shows");
			options?.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		readonly string name;
		CBLocation(string name) { this.name = name; }
		public static readonly CBLocation GameScreen = new CBLocation("Game Screen");
		public override string ToString() => name;
	}

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location) => Console.WriteLine("Chartboost: interstitial cached for " + location);
		public static void showInterstitial(CBLocation location) => Console.WriteLine("Chartboost: interstitial shows at " + location);
	}
}

namespace GoogleMobileAds.Api
{
	public class AdRequest { }
	public class AdSize { }
	public class AdFailedToLoadEventArgs : EventArgs { }
	public class CustomNativeEventArgs : EventArgs { }
}

/// <summary>The AdMob plugin's scene script.</summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public void ShowInterstitial() => Console.WriteLine("AdMob: interstitial shows");
}
