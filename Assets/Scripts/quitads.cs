/*
 * On enable, shows an ad unless the bundle purchase flag is set.
 */
using UnityEngine;
public class quitads : MonoBehaviour {

	void OnEnable () {
		if (!PlayerPrefs.GetString ("bundlePurchase").Equals ("true")) {
			AdsManager.Instance.showUnityHeyzapApplovin ();
		}
	}
}
