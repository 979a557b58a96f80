/*
 * Reports a game over caused by falling through the bridge to the shared analytics instance once,
 * on Start.
 */
using UnityEngine;
using System.Collections.Generic;

public class bridgeAnalytics : MonoBehaviour {

	// Use this for initialization
	void Start () {

		initializeAnalytics analyticsManager = initializeAnalytics.analyticsInstance ;
		string eventName = "GameoverThruBridge";
		Dictionary<string ,object> dic = new Dictionary<string,object> ();
		dic.Add("GameOverState","FallenThruBridge");
		analyticsManager.ongameOverFtn (eventName, dic);
	
	}
}
