/*
 * Sets up the ad networks once per app run and exposes the ad actions as parameterless public
 * methods, which fit being wired to inspector or UI events. Awake follows the same pattern as
 * Adsinitialization but also sets up AdColony and the medium native ad. Its static initializeOnce
 * flag is separate from Adsinitialization.once, so each script runs its own setup once. Apart from
 * the two scene loaders, each wrapper forwards to a single AdsManager call.
 */
using UnityEngine;

public class adInitialize : MonoBehaviour {
	[SerializeField]
	string BannerId;
	[SerializeField]
	string InterstitialId;
	[SerializeField]
	string unityid;
	[SerializeField]
	string heyzappid;
	[SerializeField]
	string admobRewardedVideo;
	public string adcolonyZoneID;
	public string adcolonyAppID;
	
	public string smallNativeID ;
	public string mediumNativeID ;
	public string largeNativeID ;
	public GoogleMobileAds.Api.AdPosition smallNativePosition ;
	public GoogleMobileAds.Api.AdPosition mediumNativePosition ;
	public GoogleMobileAds.Api.AdPosition largeNativePosition ;
	[SerializeField]
	string AppLovin_sdk_Key = "YOUR_APPLOVIN_SDK_KEY";
	/// <summary>
	/// Default native ad sizes, which inspector values override; for example the small ad is 280
	/// wide by 80 high.
	/// </summary>
	public int smallheight = 80;
	public int smallwidth = 280;
	public int mediumheight = 132;
	public int mediumwidth = 280;
	public int largeheight = 250;
	public int largewidth = 280;

	void Awake(){
		// Reset on every Awake, even when setup is skipped, because the time scale is global and
		// may have been changed by another scene.
		Time.timeScale = 1;
		AdsManager myAdsInstance = AdsManager.Instance;
		
		if(initializeOnce){
		AdsManager.BannerAtLeft  = false;
		AdsManager.Instance.initAdmobBanner(BannerId);
		AdsManager.Instance.initAdmobInterstitial(InterstitialId);
		AdsManager.Instance.InitUnityadd(unityid);
		AdsManager.Instance.InitHeyzap(heyzappid);
		AdsManager.Instance.InitAppLovin (AppLovin_sdk_Key);
		AdsManager.Instance.LoadAppLovin();
		AdsManager.Instance.initAdcolonyAds(adcolonyZoneID,adcolonyAppID);
		// Arguments go width first, then height, the reverse of the order the fields are declared
		// in.
		AdsManager.Instance.initSmallNativeAd(smallNativeID, smallwidth, smallheight, smallNativePosition);
			AdsManager.Instance.initMediumNativeAd(mediumNativeID, mediumwidth, mediumheight, mediumNativePosition);
			AdsManager.Instance.initLargeNativeAd(largeNativeID, largewidth, largeheight, largeNativePosition);
		
		// The rewarded video is loaded only after InitAppLovin has received the SDK key.
		AdsManager.Instance.LoadApLovinRewardedVideo();
		
		// The flag is cleared only after all the calls above return; if one throws, the next Awake
		// retries everything.
		initializeOnce = false;
		}
	}


	public void adcolonyShow(){
		AdsManager.Instance.showAdcolonyAD();
	}
	
	public void requestAdmobRewarded()
	{
		// The rewarded unit ID is passed only by this request; showAdmobRewarded passes none.
		AdsManager.Instance.RequestRewardBasedVideo(admobRewardedVideo);
	}
	
	public void hideAdmobInstertitial()
	{
		AdsManager.Instance.HideAdmobInterstitial();
	}
	
	public void showAdmobRewarded()
	{
		AdsManager.Instance.ShowRewardBasedVideo();
	}
	
	public void nextScene(){
		// Scenes are loaded by build index: 1 for next and 0 for previous, so the scene order in
		// the build settings decides the target.
		Application.LoadLevel(1);
	}
	
	public void prevScene(){
		Application.LoadLevel(0);
	}
	
	public void showSmallNativeAd(){
		// The native ad size is picked by the string key "small", "medium" or "large", one for
		// each native ad set up in Awake.
		AdsManager.Instance.showNativeAds("small");
	}
	
	public void showmediumNativeAd(){
		AdsManager.Instance.showNativeAds("medium");
	}
	
	public void showlargeNativeAd(){
		AdsManager.Instance.showNativeAds("large");
	}
	
	public void showAdmobBanner(){
		AdsManager.Instance.showBanner();
	}
	
	public void hideSmallNativeAd(){
		AdsManager.Instance.hideSmallNativeAd();
	}
	
	public void hideMediumNativeAd(){
		AdsManager.Instance.hideMediumNativeAd();
	}
	
	public void hideLargeNativeAd(){
		AdsManager.Instance.hideLargeNativeAd();
	}
	
	public void hideAdmobBanner(){
		AdsManager.Instance.hideBanner();
	}
	
	public void showAdmobInterstitial(){
		AdsManager.Instance.ShowInterstitail();
	}
	
	public void showUnityAD(){
		AdsManager.Instance.ShowUnityADS();
	}
	
	public void showApplovin(){
		AdsManager.Instance.ShowAppLovin();
	}
	public void loadApplovin(){
		AdsManager.Instance.LoadAppLovin();
	}
	
	public void showRewardedApplovin(){
		AdsManager.Instance.ShowApLovinRewardedVideo();
	}
	
	public void showHeyzap(){
		AdsManager.Instance.heyzapShow ();
		
	}
	public void showTestSuite(){
		AdsManager.Instance.showTestSuite();
	}



	public enum nativeAdPosition{Top,Bottom,TopLeft,TopRight,BottomLeft,BottomRight,Center};
	public static bool initializeOnce= true;
}
