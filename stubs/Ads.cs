// Stand-ins for the three ad SDKs that the game's scripts call (Chartboost, the AdMob plugin and Unity
// Ads): no ad service is reached; each prints what it would show.
using System;
using UnityEngine;

namespace ChartboostSDK
{
	public sealed class CBLocation
	{
		readonly string m_Name;
		CBLocation(string name) { m_Name = name; }
		public override string ToString() { return m_Name; }

		public static readonly CBLocation Startup = new CBLocation("Startup");
		public static readonly CBLocation MainMenu = new CBLocation("Main Menu");
		public static readonly CBLocation GameScreen = new CBLocation("Game Screen");
		public static readonly CBLocation Pause = new CBLocation("Pause");
		public static readonly CBLocation GameOver = new CBLocation("Game Over");
		public static readonly CBLocation Default = new CBLocation("Default");
	}

	public static class Chartboost
	{
		public static void showInterstitial(CBLocation location) { Console.WriteLine("[Chartboost] interstitial at " + location); }
		public static void showMoreApps(CBLocation location) { Console.WriteLine("[Chartboost] more apps at " + location); }
		public static void showRewardedVideo(CBLocation location) { Console.WriteLine("[Chartboost] rewarded video at " + location); }
	}
}

public class AdMobPlugin : MonoBehaviour
{
	public enum AdSize { BANNER, SMART_BANNER }

	string m_BannerId, m_InterstitialId;

	public void CreateBanner(string adUnitId, AdSize adSize, bool isTopPosition, string interstitialId, bool isTestDevice)
	{
		m_BannerId = adUnitId;
		m_InterstitialId = interstitialId;
		Console.WriteLine("[AdMob] banner " + adSize + " created for " + adUnitId + (isTopPosition ? " at the top" : " at the bottom"));
	}

	public void RequestAd() { Console.WriteLine("[AdMob] banner ad requested for " + m_BannerId); }
	public void ShowBanner() { Console.WriteLine("[AdMob] banner shown"); }
	public void HideBanner() { Console.WriteLine("[AdMob] banner hidden"); }
	public void RequestInterstitial() { Console.WriteLine("[AdMob] interstitial shown for " + m_InterstitialId); }
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	// A video counts as watched to the end once the service is initialised; before that none is ready.
	public static class Advertisement
	{
		internal static bool initialized;

		public static bool isShowing { get { return false; } }

		public static void Initialize(string appId, bool testMode)
		{
			initialized = true;
			Console.WriteLine("[Unity Ads] initialised for game " + appId + (testMode ? " in test mode" : ""));
		}

		public static bool isReady() { return initialized; }

		public static void Show() { Show(null, null); }

		public static void Show(string zoneId, ShowOptions options)
		{
			Console.WriteLine("[Unity Ads] " + (initialized ? "video shown" : "no video ready") + (zoneId == null ? "" : " in zone " + zoneId));
			options?.resultCallback?.Invoke(initialized ? ShowResult.Finished : ShowResult.Failed);
		}
	}
}
