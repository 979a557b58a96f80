/*
 * Aims this object at the car every frame and clears the shared static fall flag on start.
 */
using System;
using UnityEngine;

[System.Serializable]
public class bridgecamlook : MonoBehaviour {

	public Transform car;
	[NonSerialized]
	public static bool fall;
	public virtual  void Start (){
		fall=false;
	}
	
	public virtual  void Update (){
		transform.LookAt(car);
	}
}
