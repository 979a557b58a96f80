/*
 * Shows the banner while this object is enabled and hides it when disabled, unless a bundle
 * purchase is recorded, and clears levelSelectionScript.backFromLevel each time it is enabled.
 */
using UnityEngine;

public class bannerAd : MonoBehaviour {




	 void OnEnable()
	{

		levelSelectionScript.backFromLevel = false;

		if (!PlayerPrefs.GetString ("bundlePurchase").Equals ("true")) {
			AdsManager.Instance.showBanner ();
		}
	}
	
	 void OnDisable()
	{
		if(!PlayerPrefs.GetString("bundlePurchase").Equals("true")){
			
			AdsManager.Instance.hideBanner();
		}
	}
}
