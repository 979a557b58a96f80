/*
 * Keeps one persistent component that starts the Unity Analytics SDK and sends custom events for
 * other scripts through the static analyticsInstance. Level-clear events get "Completed" appended
 * to the level name, and game-over events use the name as given.
 */
using UnityEngine;
using UnityEngine.Cloud.Analytics;
using UnityEngine.UI;
using System.Collections.Generic;

public class initializeAnalytics : MonoBehaviour {


	/// <summary>
	/// Set by the first copy to start, and read by other scripts to send events.
	/// </summary>
	public static initializeAnalytics analyticsInstance;
	// Use this for initialization
	void Start () {

		// A copy that a revisited level brings goes; the kept one has started the service already.
		if (analyticsInstance != null && analyticsInstance != this) {
			Destroy(this);
			return;
		}
		DontDestroyOnLoad(this);
		analyticsInstance=this;

		initanalytics ();
	}

	public void onLevelClearFtn(string levelName, Dictionary<string, object> dict){
		UnityAnalytics.CustomEvent (levelName+"Completed", dict);
	}		

	public void ongameOverFtn(string levelName, Dictionary<string, object> dict){
		UnityAnalytics.CustomEvent(levelName, dict);
	}

	public void levelCLear(string levelName, int altitudeStatus){
		print ("level clear ftn");
		// For example, "Level2" with altitude 40 sends event "Level2Completed" with Altitude=40.
		string levelCompletedString = levelName + "Completed"; 
		var myDictionary = new Dictionary<string, object>();
		myDictionary.Add("Altitude", altitudeStatus);
		UnityAnalytics.CustomEvent(levelCompletedString, myDictionary);

	}

	public void initanalytics(){

		UnityAnalytics.StartSDK ("YOUR_UNITY_ANALYTICS_PROJECT_ID");
	}
}
