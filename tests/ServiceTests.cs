/*
 * Checks the ad, store, analytics, screenshot, gyro camera and path scripts against the GameTest
 * harness. Each test sets up state through scene loads, Levels.Add and PlayerPrefs, then calls the
 * scripts. Service calls are recorded as text lines in Host.Log, which the assertions read
 * directly, through Logged or through Count. Host.Log.Clear is used before a step so that the
 * lines checked come only from that step.
 */
using System.Collections.Generic;
using System.IO;
using GoogleMobileAds.Api;
using OnePF;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// Ads, rewarded videos, the store, analytics, the screenshot key, the gyro camera and the path gizmo.
public class ServiceTests : GameTest
{
	/// <summary>
	/// The object is added with false and activated only after its zone ID, native ID and native
	/// position are filled, so code that runs on activation already sees them.
	/// </summary>
	static adInitialize AdButtons(AdPosition smallPlace)
	{
		adInitialize buttons = Levels.Add<adInitialize>("AdButtons", false);
		buttons.adcolonyZoneID = "zone1";
		buttons.smallNativeID = "small";
		buttons.smallNativePosition = smallPlace;
		buttons.gameObject.SetActive(true);
		return buttons;
	}

	[Fact]
	public void AdsManagerStaysOneAndEachButtonShowsItsAd()
	{
		Load("scene1");
		AdsManager first = AdsManager.Instance;
		Assert.True(Logged("AdMob banner show"));
		Load("levelScreen");
		// The manager survives the level load as one object: the static Instance and the only
		// AdsManager found in the new scene are the same one.
		Assert.Same(first, AdsManager.Instance);
		Assert.Same(first, Find<AdsManager>());

		// Screen density is fixed so the pixel size and position in the expected native line do
		// not depend on the test machine.
		Screen.dpi = 320;
		adInitialize buttons = AdButtons(AdPosition.BottomRight);
		// Clearing here means the expected lines below come from the button calls and not from the
		// scene load.
		Host.Log.Clear();
		buttons.adcolonyShow();
		buttons.showAdmobInterstitial();
		buttons.showSmallNativeAd();
		buttons.hideSmallNativeAd();
		buttons.showHeyzap();
		buttons.showApplovin();
		buttons.showUnityAD();
		buttons.hideAdmobBanner();
		buttons.showTestSuite();
		foreach (string line in new[] { "AdColony show zone1", "AdMob interstitial show", "AdMob native show small 280x80 at 680,460",
			"AdMob native hide small", "Heyzap interstitial show", "AppLovin interstitial show", "Unity Ads show", "AdMob banner hide", "Heyzap test suite" })
			Assert.True(Logged(line), line);
		buttons.nextScene();
		Assert.Equal("levelScreen", Application.loadedLevelName);
	}

	[Fact]
	public void ShowMethodsTryTheirNetworksInOrderAndTopRightNativeIsPlacedByOffsets()
	{
		AdsManager ads = Levels.Add<AdsManager>("AdsManager");
		ads.InitHeyzap("heyzap");
		ads.InitAppLovin("key");
		ads.LoadAppLovin();
		// Only Heyzap and AppLovin are set up so far, so each show falls through to its next
		// network. Unity-Heyzap logs Heyzap, and both Unity-AppLovin and Unity-AppLovin-Heyzap log
		// AppLovin. After Unity Ads is set up, Heyzap-Unity takes Heyzap and Unity-Heyzap takes
		// Unity Ads: five lines in all.
		ads.showUnityHeyzap();
		ads.showUnityApplovin();
		ads.showUnityApplovinHeyzap();
		ads.InitUnityadd("unity");
		ads.showHeyzapUnity();
		ads.showUnityHeyzap();
		Assert.Equal(new[] { "Heyzap interstitial show", "AppLovin interstitial show", "AppLovin interstitial show",
			"Heyzap interstitial show", "Unity Ads show" }, Host.Log);
		Screen.dpi = 320;
		adInitialize buttons = AdButtons(AdPosition.TopRight);
		buttons.showSmallNativeAd();
		// With TopRight the x offset stays 680, as with BottomRight, and the y offset becomes 0
		// instead of 460.
		Assert.True(Logged("AdMob native show small 280x80 at 680,0"));
		// A failed load brings one view back at the preset place, however often the ad was shown.
		buttons.showSmallNativeAd();
		NativeExpressAdView.failNextLoad = true;
		buttons.showSmallNativeAd();
		Assert.Equal(1, Count("AdMob native load small 280x80 at TopRight"));
	}

	[Fact]
	public void MenuAndGameOverAdsHideWhenDisabledAndTheBundleKeepsTheBannerHidden()
	{
		Load("scene1");
		MainMenu menu = Find<MainMenu>();
		menu.openSettings();
		menu.closeSettings();
		Assert.True(Logged("AdMob native show large-native") && Logged("AdMob native hide large-native"));

		// With the bundle flag set, neither the menu, the race's game-over ad nor the banner may
		// log a show.
		PlayerPrefs.SetString("bundlePurchase", "true");
		Host.Log.Clear();
		Load("scene1");
		Find<MainMenu>().openSettings();
		pauseMenu race = Race(1);
		race.gameOverAdShow.SetActive(true);
		Assert.False(Logged("AdMob banner show") || Logged("AdMob native show") || Logged("Heyzap interstitial show"));
	}

	[Fact]
	public void RewardedVideosGrantTheirRewards()
	{
		Load("scene1");
		AdsManager ads = AdsManager.Instance;
		// Each rewarded video adds 3000 cash: 0 becomes 3000, then 6000.
		ads.showRewardedUnityApplovin();
		Assert.Equal(3000, PlayerPrefs.GetInt("cash"));
		ads.ShowApLovinRewardedVideo();
		Assert.Equal(6000, PlayerPrefs.GetInt("cash"));
		adInitialize buttons = AdButtons(AdPosition.Bottom);
		buttons.requestAdmobRewarded();
		buttons.showAdmobRewarded();
		buttons.showAdmobRewarded();
		// The AdMob reward only sets the GetReward flag, so cash stays at 6000.
		Assert.Equal("true", PlayerPrefs.GetString("GetReward"));
		// Each close loads the next video once: the first request and one for each close.
		Assert.Equal(3, Count("AdMob rewarded video load"));
		Assert.Equal(6000, PlayerPrefs.GetInt("cash"));
	}

	[Fact]
	public void ASkippedUnityVideoGrantsNothing()
	{
		Load("scene1");
		// With the result set to Skipped, the video is shown but no cash is granted.
		Advertisement.result = ShowResult.Skipped;
		AdsManager.Instance.ShowRewardedUnityADS();
		Assert.True(Logged("Unity Ads show video"));
		Assert.Equal(0, PlayerPrefs.GetInt("cash"));
	}

	[Fact]
	public void TheStoreAnswersUnpaidAndAnApprovedPurchaseGrantsCashAndTheBundle()
	{
		Load("levelScreen");
		Assert.True(Logged("OpenIAB init"));
		InAppMenu store = Find<InAppMenu>();
		// Without approval, the purchase is only logged and no cash is granted.
		store.InappFtn("cash5");
		Assert.True(Logged("OpenIAB purchase cash5"));
		Assert.Equal(0, PlayerPrefs.GetInt("cash"));

		OpenIAB.ApproveNextPurchaseInTest();
		Host.Log.Clear();
		// An approved cash20 grants 20000 cash and sets the bundle flag. It also hides the banner
		// and queries the store.
		store.InappFtn("cash20");
		Assert.Equal(20000, PlayerPrefs.GetInt("cash"));
		Assert.Equal("true", PlayerPrefs.GetString("bundlePurchase"));
		Assert.True(Logged("AdMob banner hide") && Logged("OpenIAB query"));
		// A later scene load must not start the store a second time.
		Load("scene1");
		Assert.False(Logged("OpenIAB init"));
	}

	[Fact]
	public void AnalyticsStartsOnceStaysAcrossLevelsAndSendsItsEvents()
	{
		Load("scene1");
		Assert.True(Logged("Analytics start"));
		Load("levelScreen");
		initializeAnalytics analytics = initializeAnalytics.analyticsInstance;
		Assert.True(analytics != null);
		// The level name and altitude become the event Level3Completed with Altitude=120.
		analytics.levelCLear("Level3", 120);
		analytics.ongameOverFtn("TrainWon", new Dictionary<string, object> { { "State", "Lost" } });
		Assert.True(Logged("Analytics event Level3Completed Altitude=120") && Logged("Analytics event TrainWon State=Lost"));
	}

	[Fact]
	public void F9SavesAScreenshotUnderTheFirstFreeNumber()
	{
		// Old screenshots are removed and screenshot1.png is written, so the first free number is
		// 2.
		foreach (string old in Directory.GetFiles(".", "screenshot*.png")) File.Delete(old);
		File.WriteAllText("screenshot1.png", "");
		Load("scene1");
		Levels.Add<TakeScreenshot>("Screenshots");
		Key(KeyCode.F9);
		Assert.True(Logged("CaptureScreenshot screenshot2.png") && File.Exists("screenshot2.png"));
		// One more frame must not capture again for the same key press.
		Host.Frame();
		Assert.False(Logged("screenshot3.png"));
	}

	[Fact]
	public void GyroCamTurnsTheCameraByTheAttitude()
	{
		GameObject rig = Levels.Obj("CameraRig");
		rig.transform.position = new Vector3(0, 2, 0);
		gyroCam cam = Levels.Add<gyroCam>("GyroCamera");
		cam.transform.parent = rig.transform;
		rig.transform.eulerAngles = new Vector3(0, 30, 0);
		// After a frame the camera sits under a new camParent, which keeps the rig's 30 degree yaw
		// and adds a 90 degree tilt on x.
		Host.Frame();
		Transform turned = cam.transform.parent;
		Assert.Equal("camParent", turned.name);
		Assert.Same(rig.transform, turned.parent);
		Assert.InRange(turned.eulerAngles.x, 89.9f, 90.1f);
		Assert.InRange(turned.eulerAngles.y, 29.9f, 30.1f);
		// This attitude is a 60 degree turn about y. The camera's local rotation becomes the
		// attitude times a 90 degree turn about z. ToString compares at printed precision.
		Input.gyro.attitude = new Quaternion(0, 0.5f, 0, 0.8660254f);
		Host.Frame();
		Quaternion expected = Input.gyro.attitude * new Quaternion(0, 0, 0.7071f, 0.7071f);
		Assert.Equal(expected.ToString(), cam.transform.localRotation.ToString());
		Assert.True(Input.gyro.enabled);

		Screen.orientation = ScreenOrientation.LandscapeRight;
		gyroCam right = Levels.Add<gyroCam>("RightCamera");
		Host.Frame();
		// In LandscapeRight the z turn is reversed to minus 90 degrees.
		expected = Input.gyro.attitude * new Quaternion(0, 0, -0.7071f, 0.7071f);
		Assert.Equal(expected.ToString(), right.transform.localRotation.ToString());
	}

	[Fact]
	public void PathGizmoCollectsAndCountsTheWaypoints()
	{
		path track = Levels.Add<path>("Path");
		for (int i = 0; i < 7; i++) Levels.Obj("waypoint" + i, true, track);
		// Drawing twice must still leave seven nodes, in child order, with no duplicates added by
		// the second call.
		track.OnDrawGizmos();
		track.OnDrawGizmos();
		Assert.Equal(7, track.ChildNodes.length);
		Assert.Equal("waypoint2", track.ChildNodes[2].ToString());
	}
}
