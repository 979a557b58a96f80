/*
 * Ends a run when a collider named "body" enters this trigger: it switches from the outside and
 * inside cameras to bridgeCamera, swaps the gameplay panel for the game-over panel, shows analy,
 * and shows the explosion when trainCollision is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bridgegameover : MonoBehaviour {
	
	public Dictionary<string,string> dict1=new Dictionary<string,string>();
	
	public Camera bridgeCamera;
	public GameObject analy;
	public Camera outsideCamera;
	public Camera insideCamera;
	public bool trainCollision;
	public GameObject explosion;
	public GameObject gameOverPanel;
	public GameObject gamePlayPanel;
	[NonSerialized]
	public static bool  gameOverOnce;
	public GameObject gameOverAds;
	public virtual  void Start (){
		bridgeCamera.active=false;
		
		gameOverOnce = false;
	}
	
	public virtual  void Update (){
		
	}
	
	
	
	public virtual  void OnTriggerEnter (Collider col){
		if(col.name.Equals("body"))
		{
			
			if(trainCollision)
				explosion.SetActive(true);
			print("bridge gameover"+transform.name);
			
			bridgeCamera.active =true;
			
			outsideCamera.active=false;
			insideCamera.active=false;
			
			gamePlayPanel.SetActive(false);
			gameOverPanel.SetActive(true);
			
			analy.SetActive(true);
			
			
			// gameOverOnce is static and shared by every instance, so the ads show on the first
			// hit only, until some instance's Start resets it.
			if(!gameOverOnce)
			{
				gameOverOnce = true;
				gameOverAds.SetActive(true);
				
			}
			
			
			
			
		}
	}

	public virtual IEnumerator Load() {
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		
		yield return new WaitForSeconds(0);





	}
}
