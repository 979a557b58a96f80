/*
 * Sets up every ad network once per app run and shows the banner whenever this scene starts,
 * unless a bundle purchase is recorded. Awake passes the inspector-set IDs, AppLovin key, native
 * ad sizes and positions to the AdsManager singleton. The static once flag guards that setup, so
 * later loads of the scene skip it. Start then asks for the banner.
 */
using UnityEngine;

public class Adsinitialization : MonoBehaviour {

	AdsManager manager;
	[SerializeField]
	string BannerId;
	[SerializeField]
	string InterstitialId;
	[SerializeField]
	string unityid;
	[SerializeField]
	string heyzappid;
	[SerializeField]
	string AppLovin_sdk_Key = "YOUR_APPLOVIN_SDK_KEY";
	
	public GoogleMobileAds.Api.AdPosition smallNativePosition ;
	public GoogleMobileAds.Api.AdPosition mediumNativePosition ;
	public GoogleMobileAds.Api.AdPosition largeNativePosition ;
	
	public string smallNativeID ;
	public int smallheight;
	public int smallwidth;
	public string mediumNativeID ;
	public int mediumheight;
	public int mediumwidth;
	public string largeNativeID ;
	public int largeheight;
	public int largewidth;
	
	
	void Awake(){
		
		manager = AdsManager.Instance;
		// Time.timeScale is global, so it is reset on every Awake, even when setup is skipped, to
		// undo any other value a previous scene left behind.
		Time.timeScale = 1;
		if(once){
			
			
			AdsManager.BannerAtLeft  = false;
			AdsManager.Instance.initAdmobBanner(BannerId);
			AdsManager.Instance.initAdmobInterstitial(InterstitialId);
			AdsManager.Instance.InitUnityadd(unityid);
			AdsManager.Instance.InitHeyzap(heyzappid);
			AdsManager.Instance.InitAppLovin (AppLovin_sdk_Key);
			AdsManager.Instance.LoadAppLovin();
			AdsManager.Instance.LoadApLovinRewardedVideo();
			AdsManager.Instance.initSmallNativeAd(smallNativeID, smallwidth, smallheight, smallNativePosition);
			AdsManager.Instance.initLargeNativeAd(largeNativeID, largewidth, largeheight, largeNativePosition);
			
			// The flag is cleared only after every call above returns, so if one throws, the next
			// Awake repeats the whole setup.
			once = false;
		}

	}
	void Start(){
		
		// Only the exact, case-sensitive string "true" counts as purchased; any other stored value
		// keeps the banner.
		if(!PlayerPrefs.GetString("bundlePurchase").Equals("true")){
			AdsManager.Instance.showBanner();
		}		
	}
	public static bool once = true;

	public void showAdcolony()
	{

	}
}
