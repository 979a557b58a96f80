/*
 * Enabling the level-clear screen sets the menu to reopen at level selection and reports the
 * cleared level to analytics. Outside the editor, it also shows banner, large native and one more
 * ad call unless the bundle was bought. Disabling the screen hides the banner, native ad and
 * interstitial for players without the bundle.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class levelclearAd : MonoBehaviour {

	// Use this for initialization
	void OnEnable () {
		levelSelectionScript.backFromLevel=true; //So that will open directly in level selection Screen
		if (!Application.isEditor) {
			if (!PlayerPrefs.GetString ("bundlePurchase").Equals ("true")) {
				AdsManager.Instance.showBanner ();
				AdsManager.Instance.showNativeAds ("large");
				AdsManager.Instance.showUnityApplovinAdmob ();
			}
		}
		analyticsFtn ();
	}

	private void analyticsFtn(){
		// The saved "levels" value picks the event; for 3, this sends "Level3Completed" with
		// Level3Completed=true. Values outside 1 to 5 send nothing.
		if (PlayerPrefs.GetInt ("levels") == 1) {
			initializeAnalytics.analyticsInstance.onLevelClearFtn ("Level1", new System.Collections.Generic.Dictionary<string, object> {
				{ "Level1Completed", "true" }
			});
		}
		else if (PlayerPrefs.GetInt ("levels") == 2) {
			initializeAnalytics.analyticsInstance.onLevelClearFtn ("Level2", new System.Collections.Generic.Dictionary<string, object> {
				{ "Level2Completed", "true" }
			});
		}
		else if (PlayerPrefs.GetInt ("levels") == 3) {
			initializeAnalytics.analyticsInstance.onLevelClearFtn ("Level3", new System.Collections.Generic.Dictionary<string, object> {
				{ "Level3Completed", "true" }
			});
		}
		else if (PlayerPrefs.GetInt ("levels") == 4) {
			initializeAnalytics.analyticsInstance.onLevelClearFtn ("Level4", new System.Collections.Generic.Dictionary<string, object> {
				{ "Level4Completed", "true" }
			});
		}
		else if (PlayerPrefs.GetInt ("levels") == 5) {
			initializeAnalytics.analyticsInstance.onLevelClearFtn ("Level5", new System.Collections.Generic.Dictionary<string, object> {
				{ "Level5Completed", "true" }
			});
		}
	}
    	
	void OnDisable () {
		if (!PlayerPrefs.GetString ("bundlePurchase").Equals ("true")) {
			AdsManager.Instance.hideBanner ();
			AdsManager.Instance.hideLargeNativeAd ();
			AdsManager.Instance.HideAdmobInterstitial ();
		}

	}
}
