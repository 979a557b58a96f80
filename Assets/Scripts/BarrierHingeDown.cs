/*
 * While BarrierControlCollider.closeBarrier is set, turns the pivot about z at 30 degrees per
 * second until the angle reaches 270; any collision turns the arm into a light, pushed physics
 * body.
 */
using System;
using UnityEngine;

[System.Serializable]
public class BarrierHingeDown : MonoBehaviour {


	public GameObject pivot;
	public virtual  void Start (){
		
	}
	
	
	public virtual  void Update (){
		
		
		
		
		
		// Euler z reads 0 before turning and then drops from just under 360, so rotation stops
		// once it passes 270.
		if(pivot.transform.eulerAngles.z>270 || pivot.transform.eulerAngles.z==0)
		{
			if(BarrierControlCollider.closeBarrier)
				pivot.transform.Rotate(-Vector3.forward,Time.deltaTime*30);
			
		}
		
		
		
		
	}
	void OnCollisionEnter (Collision collision){
		print("break");
		gameObject.AddComponent(typeof(Rigidbody));
		transform.rigidbody.mass = 0.3f;
		transform.rigidbody.AddForce(Vector3.forward*100);
		
		
	}
}
