/*
 * Shows the large native ad while this object is enabled and hides it on disable, unless the
 * bundle was bought.
 */
using UnityEngine;

public class menuAds : MonoBehaviour {

	// Use this for initialization
	void OnEnable () {
		if (!PlayerPrefs.GetString ("bundlePurchase").Equals ("true")) {
			AdsManager.Instance.showNativeAds ("large");
		}
	}

	void OnDisable () {
		if (!PlayerPrefs.GetString ("bundlePurchase").Equals ("true")) {
			AdsManager.Instance.hideLargeNativeAd();
		}
	}
	
}
