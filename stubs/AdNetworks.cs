// Stand-ins for the ad networks' SDKs: AdMob (GoogleMobileAds.Api), Heyzap, AdColony and AppLovin.
// There is no ad server here: every load or fetch is filled at once, and every ad shown is
// written to Host.Log.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight, Center }

	public class AdSize
	{
		readonly int width, height;
		public AdSize(int width, int height) { this.width = width; this.height = height; }
		public static readonly AdSize Banner = new AdSize(320, 50);
		public override string ToString() { return width + "x" + height; }
	}

	public class AdRequest
	{
		public class Builder { public AdRequest Build() { return new AdRequest(); } }
	}

	public class AdFailedToLoadEventArgs : EventArgs { public string Message { get; set; } }

	public class Reward : EventArgs
	{
		public string Type { get; set; }
		public double Amount { get; set; }
	}

	public class BannerView
	{
		readonly string place;
		public BannerView(string adUnitId, AdSize size, AdPosition position) { place = adUnitId + " " + size + " at " + position; }
		public void LoadAd(AdRequest request) { Host.Write("AdMob banner load " + place); }
		public void Show() { Host.Write("AdMob banner show " + place); }
		public void Hide() { Host.Write("AdMob banner hide " + place); }
	}

	public class NativeExpressAdView
	{
		readonly string place;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public NativeExpressAdView(string adUnitId, AdSize size, AdPosition position) { place = adUnitId + " " + size + " at " + position; }
		public NativeExpressAdView(string adUnitId, AdSize size, int x, int y) { place = adUnitId + " " + size + " at " + x + "," + y; }
		/// <summary>(host) A test's own call makes the next native load fail, as one without an ad would.</summary>
		public static bool failNextLoad;

		public void LoadAd(AdRequest request)
		{
			Host.Write("AdMob native load " + place);
			if (!failNextLoad) return;
			failNextLoad = false;
			OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No fill" });
		}
		public void Show() { Host.Write("AdMob native show " + place); }
		public void Hide() { Host.Write("AdMob native hide " + place); }
	}

	public class InterstitialAd
	{
		readonly string id;
		bool loaded;
		public event EventHandler OnAdLoaded, OnAdClosed;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		public InterstitialAd(string adUnitId) { id = adUnitId; }
		public bool IsLoaded() { return loaded; }
		public void LoadAd(AdRequest request) { loaded = true; OnAdLoaded?.Invoke(this, EventArgs.Empty); }

		public void Show()
		{
			Host.Write("AdMob interstitial show " + id);
			loaded = false;
			// Interstitial: closed is raised as soon as Show is called, unlike the AdMob SDK,
			// which raises it only when the user dismisses the ad.
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}

	public class RewardBasedVideoAd
	{
		public static RewardBasedVideoAd Instance { get; internal set; } = new RewardBasedVideoAd();
		string id;
		bool loaded;
		public event EventHandler OnAdLoaded, OnAdOpening, OnAdStarted, OnAdClosed, OnAdLeavingApplication;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<Reward> OnAdRewarded;

		public bool IsLoaded() { return loaded; }

		public void LoadAd(AdRequest request, string adUnitId)
		{
			id = adUnitId;
			Host.Write("AdMob rewarded video load " + id);
			loaded = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public void Show()
		{
			Host.Write("AdMob rewarded video show " + id);
			loaded = false;
			// Rewarded video: opening, started, rewarded and closed are all raised within Show in
			// this stub, whereas the SDK raises them as the video plays and ends. The reward's
			// type and amount are fixed here.
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			OnAdStarted?.Invoke(this, EventArgs.Empty);
			OnAdRewarded?.Invoke(this, new Reward { Type = "reward", Amount = 1 });
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		/// <summary>
		/// Heyzap's Start has an empty body in this stub and ignores its arguments, unlike the SDK,
		/// which starts the ad network.
		/// </summary>
		public static void Start(string publisherId, int flags) { }
		public static void ShowMediationTestSuite() { Host.Write("Heyzap test suite"); }
	}

	public static class HZInterstitialAd
	{
		public delegate void AdDisplayListener(string adState, string adTag);
		static AdDisplayListener listener;
		static bool available;

		public static void SetDisplayListener(AdDisplayListener l) { listener = l; }
		public static bool IsAvailable() { return available; }
		public static void Fetch() { available = true; listener?.Invoke("available", ""); }

		public static void Show()
		{
			Host.Write("Heyzap interstitial show");
			available = false;
			listener?.Invoke("show", "");
			listener?.Invoke("hide", "");
		}

		internal static void Reset() { listener = null; available = false; }
	}
}

namespace AdColony
{
	public enum AdOrientationType { AdColonyOrientationAll }
	public class AppOptions { public string UserId; public AdOrientationType AdOrientation; }
	public class AdOptions { }
	public class InterstitialAd { public string ZoneId; }

	public static class Ads
	{
		static readonly List<string> zones = new List<string>();
		public static event Action<InterstitialAd> OnRequestInterstitial, OnExpiring;

		public static void Configure(string appId, AppOptions options, string[] zoneIds) { zones.AddRange(zoneIds); }

		public static void RequestInterstitialAd(string zoneId, AdOptions options)
		{
			// A zone that was not configured gets no callback at all in this stub.
			if (zones.Contains(zoneId)) OnRequestInterstitial?.Invoke(new InterstitialAd { ZoneId = zoneId });
		}

		/// <summary>
		/// AdColony's ShowAd only logs here and raises no events.
		/// </summary>
		public static void ShowAd(InterstitialAd ad) { Host.Write("AdColony show " + ad.ZoneId); }

		internal static void Reset() { zones.Clear(); OnRequestInterstitial = OnExpiring = null; }
	}
}

public static class AppLovin
{
	static string listener;
	static bool interstitial, rewarded;

	/// <summary>
	/// AppLovin's SetSdkKey and InitializeSdk have empty bodies in this stub, unlike the SDK, which
	/// takes the key and starts itself.
	/// </summary>
	public static void SetSdkKey(string key) { }
	public static void InitializeSdk() { }
	public static void SetUnityAdListener(string gameObjectName) { listener = gameObjectName; }
	public static void PreloadInterstitial() { interstitial = true; }
	public static bool HasPreloadedInterstitial() { return interstitial; }
	public static void LoadRewardedInterstitial() { rewarded = true; }
	public static bool IsIncentInterstitialReady() { return rewarded; }

	/// <summary>
	/// The interstitial sends the listener object no message in this stub, unlike the SDK, which
	/// reports display and hide events.
	/// </summary>
	public static void ShowInterstitial()
	{
		Host.Write("AppLovin interstitial show");
		interstitial = false;
	}

	public static void ShowRewardedInterstitial()
	{
		Host.Write("AppLovin rewarded video show");
		rewarded = false;
		GameObject target = GameObject.Find(listener);
		target.SendMessage("onAppLovinEventReceived", "REWARDAPPROVED|1|accepted");
		target.SendMessage("onAppLovinEventReceived", "HIDDENREWARDED");
	}

	internal static void Reset() { listener = null; interstitial = rewarded = false; }
}
