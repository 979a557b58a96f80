/*
 * Wraps Google Mobile Ads (banner, interstitial, rewarded video and three native express views),
 * AdColony, Heyzap, AppLovin and Unity Ads behind one MonoBehaviour that survives scene loads.
 * Each network has an init or request method that must run before its show methods, because those
 * fill the fields the show methods read. The combined show methods try networks in the order their
 * names give, checking each one's readiness before falling through. Most show and close paths
 * request the next ad at once so one stays loading. Rewards are written to PlayerPrefs: Unity Ads
 * and AppLovin add 3000 to "cash", while AdMob sets "GetReward".
 */
using UnityEngine;
using GoogleMobileAds.Api;
using Heyzap;
using UnityEngine.Advertisements;
using System;

/// <summary>
/// Scene-wide singleton holding one ad object or view per network; callers reach it through
/// Instance.
/// </summary>
public class AdsManager : MonoBehaviour {
	private RewardBasedVideoAd rewardBasedVideo;
	private static AdsManager _instance;
	private GoogleMobileAds.Api.InterstitialAd admobInterstitial;

	private BannerView bannerView;

	private AdColony.InterstitialAd _ad;
	/// <summary>
	/// Set when an AdMob interstitial is asked for before it has loaded; the OnAdLoaded handler
	/// from initAdmobInterstitial then shows it and clears the flag.
	/// </summary>
	private bool showAdmobInsterstitial = false;

	private NativeExpressAdView nativeExpressAdView;

	private NativeExpressAdView nativeExpressAdViewMedium;

	private NativeExpressAdView nativeExpressAdViewLarge;

	/// <summary>
	/// Read only when initAdmobBanner builds the banner, so it must be set before that call to take
	/// effect.
	/// </summary>
	public static bool BannerAtLeft;

	private string adcolonyZoneID;
	private string rewardedVideoID;
	private string nativeAdID;
	private int Nativeheight;
	private int Nativewidth;
	private string MediumNativeAdID;
	private int mediumNativeheight;
	private int mediumNativewidth;
	private string largeNativeAdID;
	private int largeNativeheight;
	private int largeNativewidth;

	private AdPosition smallADPos;
	private AdPosition mediumAdPos;
	private AdPosition largeAdPos;

	/// <summary>
	/// Each flag stays true until loadNativeAd first builds the view of that size; later calls
	/// reuse that view and only reload it.
	/// </summary>
	bool smallAdOnce = true;
	bool mediumAdOnce = true;
	bool largeAdOnce = true;

	/// <summary>
	/// Falls back to a scene search when no Awake has yet stored an instance.
	/// </summary>
	public static AdsManager Instance{

		get{
			if (_instance == null) {
				_instance = FindObjectOfType<AdsManager>();
				DontDestroyOnLoad(_instance.gameObject);
			}
			return _instance;
		}
	}

	/// <summary>
	/// The first instance claims the slot and is kept across scene loads; any later copy, such as
	/// one in a reloaded scene, destroys its whole GameObject.
	/// </summary>
	void Awake(){
		if (_instance == null) {
			_instance = this;
			DontDestroyOnLoad(this);
		} else {
			if (this != _instance) {
				Destroy(this.gameObject);
			}
		}
	}

	/// <summary>
	/// The zone is kept in adcolonyZoneID for later requests, and the callbacks are registered
	/// before the first request so the loaded ad reaches _ad.
	/// </summary>
	public void initAdcolonyAds(string zoneID, string AppID){
		
		AdColony.AppOptions appOptions = new AdColony.AppOptions();
		appOptions.UserId = "foo";
		appOptions.AdOrientation = AdColony.AdOrientationType.AdColonyOrientationAll;
		string[] zoneId = new string[] { zoneID };
		adcolonyZoneID = zoneID;
		AdColony.Ads.Configure(AppID, appOptions, zoneId);
		RegisterForAdsCallbacks();
		RequestAdcolonyAd();
	}


	/// <summary>
	/// OnRequestInterstitial keeps the latest ready ad, and OnExpiring requests a replacement for
	/// the same zone; both are added with +=, so a second initAdcolonyAds adds them again.
	/// </summary>
	private void RegisterForAdsCallbacks()
	{
		AdColony.Ads.OnRequestInterstitial += delegate (AdColony.InterstitialAd ad) {
			this._ad = ad;
		};
		AdColony.Ads.OnExpiring += delegate (AdColony.InterstitialAd ad) {
			AdColony.Ads.RequestInterstitialAd(ad.ZoneId, null);
		};
	}

	void RequestAdcolonyAd(){

		AdColony.Ads.RequestInterstitialAd(adcolonyZoneID, null);
	}

	/// <summary>
	/// A new ad is requested even when none was ready to show.
	/// </summary>
	public void showAdcolonyAD(){

		if (this._ad != null) {
			AdColony.Ads.ShowAd (this._ad);
			// A shown ad is used up; the next show waits for the ad requested below.
			this._ad = null;
		}
		RequestAdcolonyAd ();
	}


	/// <summary>
	/// The banner is loaded and hidden at once, so it stays off screen until showBanner; its corner
	/// is fixed here from BannerAtLeft.
	/// </summary>
	public void initAdmobBanner(string admobID){
		bannerView = new BannerView(admobID, AdSize.Banner, BannerAtLeft ? AdPosition.TopLeft :  AdPosition.TopRight);
		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
		hideBanner ();
	}


	/// <summary>
	/// The listener is given this object's name, so the plugin's messages reach
	/// onAppLovinEventReceived below.
	/// </summary>
	public void InitAppLovin(string sdk_key){
		AppLovin.SetSdkKey(sdk_key);
		AppLovin.InitializeSdk();
		AppLovin.SetUnityAdListener(gameObject.name);
	}


	/// <summary>
	/// Heyzap first; when it has nothing, Unity Ads is shown without a readiness check.
	/// </summary>
	public void showHeyzapUnity(){
		if (HZInterstitialAd.IsAvailable ()) {
			heyzapShow();
		} else {
			Advertisement.Show();
		}
	}

	public void showUnityHeyzap(){

		if (Advertisement.IsReady()) {
			Advertisement.Show();
		} else {
			heyzapShow();
		}
	}

	/// <summary>
	/// Unity Ads, then Heyzap, then AppLovin through showHeyzapApplovin.
	/// </summary>
	public void showUnityHeyzapApplovin(){
		
		if (Advertisement.IsReady()) {
			Advertisement.Show();
		} else {
			showHeyzapApplovin ();

		}
	}

	/// <summary>
	/// Unity Ads, then a preloaded AppLovin interstitial, then AdMob, which loads first and shows
	/// on load if nothing is loaded yet.
	/// </summary>
	public void showUnityApplovinAdmob()
	{
		if(Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		else if(AppLovin.HasPreloadedInterstitial())
		{
			ShowAppLovin();
		}
		else
		{
			ShowInterstitail();
		}
	}

	/// <summary>
	/// Same order as showUnityHeyzapApplovin but with AppLovin ahead of Heyzap, and Heyzap shown
	/// without an availability check.
	/// </summary>
	public void showUnityApplovinHeyzap(){
		if (Advertisement.IsReady()) {
			Advertisement.Show();
		} else {
			if(AppLovin.HasPreloadedInterstitial())
			{
				ShowAppLovin();
			}
			else{
				heyzapShow();
			}
		}
	}




	/// <summary>
	/// Heyzap, then Unity Ads; AppLovin is last and shows only if it has a preloaded interstitial.
	/// </summary>
	public void showHeyzapUnityApplovin(){

		if (HZInterstitialAd.IsAvailable ()) {
			heyzapShow();
		} else {
			if (Advertisement.IsReady()) {
				Advertisement.Show();
			}else{
				ShowAppLovin();

			}
		}
	}

	public void showUnityApplovin(){
		if (Advertisement.IsReady()) {
			Advertisement.Show();
		} else {
			ShowAppLovin();
		}
	}

	public void showHeyzapApplovin(){
		if (HZInterstitialAd.IsAvailable ()) {
			heyzapShow();
		} else {
			ShowAppLovin();
		}
	}



	/// <summary>
	/// The ID is saved so ShowRewardBasedVideo and the close handler can request again.
	/// RewardBasedVideoAd.Instance is one shared object, so every request reuses the same handlers.
	/// </summary>
	public void RequestRewardBasedVideo(string rewardedID)
	{
		// Get singleton reward based video ad reference.
		this.rewardedVideoID = rewardedID;
		this.rewardBasedVideo = RewardBasedVideoAd.Instance;

		// Each request runs again after every close, so the handlers are taken off before they are
		// added, and each stays on once.
		this.rewardBasedVideo.OnAdLoaded -= this.HandleRewardBasedVideoLoaded;
		this.rewardBasedVideo.OnAdFailedToLoad -= this.HandleRewardBasedVideoFailedToLoad;
		this.rewardBasedVideo.OnAdOpening -= this.HandleRewardBasedVideoOpened;
		this.rewardBasedVideo.OnAdStarted -= this.HandleRewardBasedVideoStarted;
		this.rewardBasedVideo.OnAdRewarded -= this.HandleRewardBasedVideoRewarded;
		this.rewardBasedVideo.OnAdClosed -= this.HandleRewardBasedVideoClosed;
		this.rewardBasedVideo.OnAdLeavingApplication -= this.HandleRewardBasedVideoLeftApplication;
		// Called when an ad request has successfully loaded.
		this.rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
		// Called when an ad request failed to load.
		this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
		// Called when an ad is shown.
		this.rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
		// Called when the ad starts to play.
		this.rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
		// Called when the user should be rewarded for watching a video.
		this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
		// Called when the ad is closed.
		this.rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
		// Called when the ad click caused the user to leave the application.
		this.rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;

		// Create an empty ad request.
		AdRequest request = this.createAdRequest();
		// Load the rewarded video ad with the request.
		this.rewardBasedVideo.LoadAd(request, rewardedID);

	}

	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder().Build();
	}

	/// <summary>
	/// rewardBasedVideo is set only by RequestRewardBasedVideo, which must run first. When nothing
	/// is loaded this call starts a load and returns without showing; a later call shows it.
	/// </summary>
	public void ShowRewardBasedVideo()
	{
		// Show the rewarded video ad.
		if (rewardBasedVideo.IsLoaded()) {
			rewardBasedVideo.Show ();
		} else {
			RequestRewardBasedVideo(rewardedVideoID);
			print("Reward based video ad is not ready yet.");
		}
	}


	/// <summary>
	/// A null or empty ID leaves the earlier settings unchanged. Width and height are AdSize units,
	/// and the corner maths in loadNativeAd treats them as dp; the medium and large versions below
	/// work the same way.
	/// </summary>
	public void initSmallNativeAd(string nativeID, int width, int height, AdPosition smallNativePos)
	{
		if(nativeID != string.Empty && nativeID != null){
			nativeAdID = nativeID;
			Nativeheight = height;
			Nativewidth = width;
			smallADPos = smallNativePos;
		}
	}

	public void initMediumNativeAd(string nativeID, int width, int height, AdPosition NativeAdPosition)
	{
		if(nativeID != string.Empty && nativeID != null){
			MediumNativeAdID = nativeID;
			mediumNativeheight = height;
			mediumNativewidth = width;
			mediumAdPos = NativeAdPosition;
		}
	}

	public void initLargeNativeAd(string nativeID, int width, int height, AdPosition largeNativePos)
	{
		if(nativeID != string.Empty && nativeID != null){
			largeNativeAdID = nativeID;
			largeNativeheight = height;
			largeNativewidth = width;
			largeAdPos = largeNativePos;
		}
	}

	public void OnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("Ad failed to load: " + args.Message);
	}

	public void OnAdClosed(object sender, System.EventArgs args)
	{
		print("Ad closed: ");
	}

	/// <summary>
	/// The size is chosen by substring, small first: "smallmedium" takes the small branch, and a
	/// name with none of the three words does nothing. Each call sends a fresh request and hides
	/// the view.
	/// </summary>
	public void loadNativeAd(string name)
	{
		if (name.Contains ("small")) {
			if (smallAdOnce) {
				// With a 1080x1920 screen at 320 dpi (540x960 dp) and a 320x100 ad, BottomRight places
				// it at x = 220, y = 860, flush with the corner, because the offsets are measured in dp
				// from the top-left.
				if (smallADPos == AdPosition.BottomRight) {
					nativeExpressAdView = new NativeExpressAdView (nativeAdID, new AdSize (Nativewidth, Nativeheight),
						(int)(Screen.width * 160 / Screen.dpi) - Nativewidth, (int)(Screen.height * 160 / Screen.dpi) - Nativeheight);
				} else if (smallADPos == AdPosition.TopRight) {
					// TopRight sets x to the screen width in dp minus the ad width and y to 0.
					nativeExpressAdView = new NativeExpressAdView (nativeAdID, new AdSize (Nativewidth, Nativeheight),
						(int)(Screen.width * 160 / Screen.dpi - Nativewidth), 0);
				} else {
					nativeExpressAdView = new NativeExpressAdView (nativeAdID, new AdSize (Nativewidth, Nativeheight), smallADPos);
				}
				// A failed load rebuilds the view from smallADPos alone, so a corner placed by dp
				// offsets comes back at the matching AdPosition preset. The handler goes on once, with
				// the view.
				nativeExpressAdView.OnAdFailedToLoad += (object sender, AdFailedToLoadEventArgs e) => {
					nativeExpressAdView = new NativeExpressAdView (nativeAdID, new AdSize (Nativewidth, Nativeheight), smallADPos);
					nativeExpressAdView.LoadAd (new AdRequest.Builder ().Build ());
				};
			}
			// Cleared after the first call, so the view and its failure handler are built only
			// once per size.
			smallAdOnce = false;
			nativeExpressAdView.LoadAd (new AdRequest.Builder ().Build ());
			// Hidden right after the load so the ad appears only when showNativeAds calls Show.
			nativeExpressAdView.Hide ();
		} else if (name.Contains ("medium")) {
			if (mediumAdOnce) {
				nativeExpressAdViewMedium = new NativeExpressAdView (MediumNativeAdID, new AdSize (mediumNativewidth, mediumNativeheight), mediumAdPos);
				nativeExpressAdViewMedium.OnAdFailedToLoad += (object sender, AdFailedToLoadEventArgs e) => {
					nativeExpressAdViewMedium = new NativeExpressAdView (MediumNativeAdID, new AdSize (mediumNativewidth, mediumNativeheight), mediumAdPos);
					nativeExpressAdViewMedium.LoadAd (new AdRequest.Builder ().Build ());
				};
			}
			mediumAdOnce = false;
			nativeExpressAdViewMedium.LoadAd (new AdRequest.Builder ().Build ());
			nativeExpressAdViewMedium.Hide ();
		} else if (name.Contains ("large")) {
			if (largeAdOnce) {
				nativeExpressAdViewLarge = new NativeExpressAdView (largeNativeAdID, new AdSize (largeNativewidth, largeNativeheight), largeAdPos);
				nativeExpressAdViewLarge.OnAdFailedToLoad += (object sender, AdFailedToLoadEventArgs e) => {
					nativeExpressAdViewLarge = new NativeExpressAdView (largeNativeAdID, new AdSize (largeNativewidth, largeNativeheight), largeAdPos);
					nativeExpressAdViewLarge.LoadAd (new AdRequest.Builder ().Build ());
				};
			}
			largeAdOnce = false;
			nativeExpressAdViewLarge.LoadAd (new AdRequest.Builder ().Build ());
			nativeExpressAdViewLarge.Hide ();
		}
	}

	/// <summary>
	/// Showing goes through loadNativeAd first, so every show also sends a new request for that
	/// size.
	/// </summary>
	public void showNativeAds(string name)
	{
		loadNativeAd (name);
		if (name.Contains ("small")) {
			nativeExpressAdView.Show ();
		} else if (name.Contains ("medium")) {
			nativeExpressAdViewMedium.Show ();
		} else if (name.Contains ("large")) {
			nativeExpressAdViewLarge.Show ();
		}
	}


	/// <summary>
	/// The small and medium views exist only after a load with that size in the name; only the
	/// large one is checked for null here.
	/// </summary>
	public void hideSmallNativeAd(){
		nativeExpressAdView.Hide ();
	}

	public void hideMediumNativeAd(){
		nativeExpressAdViewMedium.Hide ();
	}

	public void hideLargeNativeAd(){
		if (nativeExpressAdViewLarge != null) {
			nativeExpressAdViewLarge.Hide ();
		}
	}

	/// <summary>
	/// The first request goes out at once. On close, admobClosed requests again, and the loaded
	/// handler shows the ad only if ShowInterstitail asked while it was loading.
	/// </summary>
	public void initAdmobInterstitial(string interstitialID){

		admobInterstitial = new GoogleMobileAds.Api.InterstitialAd (interstitialID);
		AdRequest request = new AdRequest.Builder().Build();
		admobInterstitial.LoadAd (request);
		admobInterstitial.OnAdClosed += admobClosed;
		admobInterstitial.OnAdLoaded += (object sender, EventArgs args) => {
			if (showAdmobInsterstitial) {
				showAdmobInsterstitial = false;
				admobInterstitial.Show ();
			}
		}; 

	}

	/// <summary>
	/// When not loaded, the show is deferred: the flag is set and a load is sent, and the
	/// OnAdLoaded handler shows it.
	/// </summary>
	public void ShowInterstitail(){
		if (!admobInterstitial.IsLoaded ()) {
			showAdmobInsterstitial = true;
			AdRequest request = new AdRequest.Builder ().Build ();
			admobInterstitial.LoadAd (request);
		}else{
			admobInterstitial.Show ();
		}
	}

	/// <summary>
	/// Only cancels a deferred show; an interstitial already on screen is not closed.
	/// </summary>
	public void HideAdmobInterstitial()
	{
		showAdmobInsterstitial = false;
	}

	void requestInterstitial()
	{
		AdRequest request = new AdRequest.Builder().Build();
		admobInterstitial.LoadAd(request);
	}


	void admobInterstitialFailed(object sender, AdFailedToLoadEventArgs args)
	{
		print("Interstitial Failed to load: " + args.Message);
		requestInterstitial();
	}

	void admobClosed(object sender, EventArgs args)
	{
		print("interstitial closed.");
		requestInterstitial();
	}


	/// <summary>
	/// Guarded by isInitialized, so repeat calls are ignored.
	/// </summary>
	public void InitUnityadd(string _unityid){
		if(!Advertisement.isInitialized){
			Advertisement.Initialize (_unityid);
		}
	}

	/// <summary>
	/// One interstitial is fetched at start, and the listener fetches again on the "failed" or
	/// "fetch_failed" states.
	/// </summary>
	public void InitHeyzap(string heyzapAD){
		HeyzapAds.Start(heyzapAD, HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.Fetch(); 
		HZInterstitialAd.AdDisplayListener listener = delegate(string adState, string adTag) {
			if (adState.Equals("failed")) {
				HZInterstitialAd.Fetch(); 
			}
			if (adState.Equals("fetch_failed")) {
				HZInterstitialAd.Fetch(); 
			}
		};
		HZInterstitialAd.SetDisplayListener(listener);
	}

	public void LoadAppLovin(){
		AppLovin.PreloadInterstitial();
	}

	public void LoadApLovinRewardedVideo(){
		AppLovin.LoadRewardedInterstitial();
	}

	/// <summary>
	/// Unity Ads rewarded first, otherwise AppLovin rewarded.
	/// </summary>
	public void showRewardedUnityApplovin()
	{
		if(UnityEngine.Advertisements.Advertisement.IsReady())
			ShowRewardedUnityADS();
		else
		{
			ShowApLovinRewardedVideo();
		}
	}

	/// <summary>
	/// A new rewarded load is sent whether or not one was shown.
	/// </summary>
	public void ShowApLovinRewardedVideo(){
		if(AppLovin.IsIncentInterstitialReady())
		{
			AppLovin.ShowRewardedInterstitial(); 
			LoadApLovinRewardedVideo();
		}
		LoadApLovinRewardedVideo();
	}

	public void ShowUnityADS(){
		if(Advertisement.IsReady()){
			Advertisement.Show ();
		}
	}

	/// <summary>
	/// Only ShowResult.Finished credits: with "cash" at 500 a finished video leaves 3500, while a
	/// skipped or failed one leaves 500. A missing "cash" key reads as 0. A null placement uses the
	/// default placement.
	/// </summary>
	public void ShowRewardedUnityADS(){
		if(Advertisement.IsReady()){
			var options = new ShowOptions { resultCallback = (result =>
				{
					Debug.Log (result.ToString());
					if(result == ShowResult.Finished) {
						Debug.Log("Watched full Video . Result was :: " + result);
						PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash") + 3000);
					}
					else
					{
						Debug.Log("No award given. Result was :: " + result);
					}
				})};
			Advertisement.Show(null, options);
		}
		else
		{
			Debug.Log ("UnityAD Failed to Fetch");
		}
	}

	/// <summary>
	/// Shows only a preloaded interstitial, and a new preload is sent either way.
	/// </summary>
	public void ShowAppLovin(){
		if(AppLovin.HasPreloadedInterstitial()){
			AppLovin.ShowInterstitial(); 
			AppLovin.PreloadInterstitial();
		}
		LoadAppLovin();
	}


	/// <summary>
	/// bannerView comes from initAdmobBanner, which must run first for both show and hide.
	/// </summary>
	public void showBanner(){

		bannerView.Show ();
	}

	public void hideBanner(){

		bannerView.Hide ();
	}


	/// <summary>
	/// Shows without an availability check, then fetches the next interstitial.
	/// </summary>
	public void heyzapShow(){
		HZInterstitialAd.Show (); 
		HZInterstitialAd.Fetch(); 
	}


	public void showTestSuite(){
		HeyzapAds.ShowMediationTestSuite();
	}

	/// <summary>
	/// The event is matched by substring and the first match wins.
	/// </summary>
	void onAppLovinEventReceived(string ev)
	{
		Debug.Log("unity applovin: " + ev);
        
		if(ev.Contains("REWARDAPPROVED"))
		{
			// The event must split into at least three "|" pieces or the index throws before any
			// credit. The parsed amount is not used: "REWARDAPPROVED|50|x" still adds 3000 to
			// "cash".
			string[] stringSeparators = new string[] { "|" };
			string[] result;

			// Will divide a string into pieces:
			result = ev.Split(stringSeparators,
				StringSplitOptions.None);
			double approvedAmount = Double.Parse(result[1]);
			string responce = result[2];

			Debug.Log("REWARD APPROVED INFO");
			PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash") + 3000);
		}
		else if(ev.Contains("LOADEDREWARDED"))
		{
			Debug.Log("LOADED REWARDED");
		}
		else if(ev.Contains("LOADREWARDEDFAILED"))
		{
			Debug.Log("LOAD REWARDED FAILED");
		}
		else if(ev.Contains("HIDDENREWARDED"))
		{
			// Requests the next rewarded video once the shown one is hidden.
			LoadApLovinRewardedVideo();
			Debug.Log("HIDDEN REWARDED");
		}

	}

	#region RewardedVideoCallbacks

	public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
	{
		print("HandleRewardBasedVideoLoaded event received.");
	}

	public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleRewardBasedVideoFailedToLoad event received with message: "
			+ args.Message);
	}

	public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
	{
		print("HandleRewardBasedVideoOpened event received");
	}

	public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
	{
		print("HandleRewardBasedVideoStarted event received");
	}

	/// <summary>
	/// Requesting again on close keeps a rewarded video loading for the next ShowRewardBasedVideo.
	/// </summary>
	public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
	{
		print("HandleRewardBasedVideoClosed event received");
		RequestRewardBasedVideo(rewardedVideoID);
	}

	/// <summary>
	/// Unlike the Unity Ads and AppLovin paths, "cash" is left alone; only the "GetReward" flag is
	/// set and saved to disk at once, and the amount and type are just logged.
	/// </summary>
	public void HandleRewardBasedVideoRewarded(object sender, Reward args)
	{
		string type = args.Type;
		double amount = args.Amount;
		print("HandleRewardBasedVideoRewarded event received for "
			+ amount.ToString() + " " + type);
		PlayerPrefs.SetString("GetReward","true");
		PlayerPrefs.Save();
	}

	public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
	{
		print("HandleRewardBasedVideoLeftApplication event received");
	}
	#endregion
}
