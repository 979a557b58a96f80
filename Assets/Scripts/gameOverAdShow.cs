/*
 * While enabled in a device build, shows the banner, the large native ad and
 * showHeyzapUnityApplovin, unless a bundle purchase is recorded; disabling hides the banner and
 * native ad, even in the editor.
 */
using UnityEngine;

public class gameOverAdShow : MonoBehaviour {

	 void OnEnable()
	{
		if(!UnityEngine.Application.isEditor){
			if(!PlayerPrefs.GetString("bundlePurchase").Equals("true")){
				AdsManager.Instance.showBanner();
				AdsManager.Instance.showNativeAds("large");
				AdsManager.Instance.showHeyzapUnityApplovin();
			}
		}
	}
	
	 void OnDisable()
	{
		if(!PlayerPrefs.GetString("bundlePurchase").Equals("true")){
			
			AdsManager.Instance.hideBanner();
			AdsManager.Instance.hideLargeNativeAd();
		}
	}
}
