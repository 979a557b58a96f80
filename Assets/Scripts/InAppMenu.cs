/*
 * Sets up OpenIAB billing once with the Google store as the only store, starts purchases, and
 * credits in-game cash after a successful purchase. InappFtn stores the product id under
 * "currentlyPurchasedItem" before buying, and the success handler's verify reads that key back, so
 * it credits whatever item was last stored there. Purchase events are subscribed in OnEnable and
 * removed in OnDisable.
 */
using UnityEngine;
using OnePF;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System;

public class  InAppMenu : MonoBehaviour {
	private const string SKU = "sku";

	/// <summary>
	/// Static, so only the first instance to run Start initializes billing and is kept alive across
	/// scene loads.
	/// </summary>
	public static bool initOnce = true;

	private string currentObjectName;
	private string getObject;
	private int noOfItemPurchased;
	private string Pid;

	public String PublicKey;
	
	private Inventory _inventory;
	
	void Start ()
	{		
		if(initOnce)
		{
			initOnce = false;
			DontDestroyOnLoad (this);
			OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, SKU); 
			Options options = new Options();
			options.storeSearchStrategy = SearchStrategy.INSTALLER_THEN_BEST_FIT;
			options.checkInventoryTimeoutMs = 20000;
			options.discoveryTimeoutMs = 10000;
			options.checkInventory = false;
			options.verifyMode = OptionsVerifyMode.VERIFY_EVERYTHING;
			options.storeKeys = new Dictionary<string, string>{{OpenIAB_Android.STORE_GOOGLE, PublicKey}};
			options.prefferedStoreNames = new string[] { OpenIAB_Android.STORE_GOOGLE };
			options.availableStoreNames = new string[] { OpenIAB_Android.STORE_GOOGLE };
			options.storeSearchStrategy = SearchStrategy.INSTALLER_THEN_BEST_FIT;
			OpenIAB.init(options);
		}
	}
	private void OnEnable()
	{
		OpenIABEventManager.purchaseSucceededEvent += purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent += purchaseFailedEvent;
	}
	
	private void OnDisable()
	{
		OpenIABEventManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent -= purchaseFailedEvent;
	}

	
	public void Purchase (string sku)
	{
				Pid = sku;
				OpenIAB.purchaseProduct (sku, string.Empty);		
	}

	
	private void purchaseSucceededEvent (Purchase purchase)
	{		
		Debug.Log ("purchaseSucceededEvent: " + purchase);
		verify ();
		query ();	
	}
	
	private void purchaseFailedEvent(int errorCode, string errorMessage)
	{
		Debug.Log("purchaseFailedEvent: " + errorMessage);
	}

	public void query ()
	{				
			OpenIAB.queryInventory (new string[] { SKU } );
	}
	
	private void  verify ()
	{
		getObject = PlayerPrefs.GetString ("currentlyPurchasedItem");
		// Keeps the first run of digits, e.g. "cash20" gives "20"; with no digits the match is
		// empty and int.Parse throws.
		getObject = Regex.Match (getObject, @"\d+").Value;
		noOfItemPurchased = int.Parse (getObject);		

				if (PlayerPrefs.GetString ("currentlyPurchasedItem").Contains ("cash")) {
						// Buying 20 also sets the bundle flag and hides the banner in scenes whose
						// names contain scene1 or levelScreen.
						if (noOfItemPurchased == 20) {
								PlayerPrefs.SetString ("bundlePurchase", "true");
				if (Application.loadedLevelName.Contains("scene1") || Application.loadedLevelName.Contains("levelScreen"))
				{
					AdsManager.Instance.hideBanner();
				}
						}
						// The digits count thousands, e.g. "cash5" adds 5000 to the saved cash.
						noOfItemPurchased *= 1000;
						PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + noOfItemPurchased);
						PlayerPrefs.Save ();
				}

			print ("item purchased: " + getObject + " \n No. Of item Purchased: " + noOfItemPurchased);
	}

	public void InappFtn(string objectName)//this function will have to be called by the purchase button in inapp menu
	{	 
		currentObjectName=objectName;
		// Saved before buying because verify reads this key when the success event arrives.
		PlayerPrefs.SetString ("currentlyPurchasedItem", currentObjectName);
		PlayerPrefs.Save ();
		OpenIAB.purchaseProduct(currentObjectName,string.Empty);
				Pid=currentObjectName;
	}
	
}
