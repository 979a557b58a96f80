/*
 * While BarrierControlCollider.closeBarrier is set, turns the pivot about z opposite to
 * BarrierHingeDown at 30 degrees per second; any collision turns the arm into a light physics body
 * pushed forward.
 */
using System;
using UnityEngine;

[System.Serializable]
public class BarrierHingeUp : MonoBehaviour {

	
	public GameObject pivot1;
	
	public virtual  void Start (){
		
	}
	
	
	public virtual  void Update (){
		
		
		
		
		
		
		
		// From 270 the angle rises each frame, and rotation halts once z goes above 359.
		if(pivot1.transform.eulerAngles.z<=359 || pivot1.transform.eulerAngles.z==270)
		{
			if(BarrierControlCollider.closeBarrier)
				pivot1.transform.Rotate(Vector3.forward,Time.deltaTime*30);
			
		}
	}
	void OnCollisionEnter (Collision collision){
		print("break");
		gameObject.AddComponent(typeof(Rigidbody));
		transform.rigidbody.mass = 0.3f;
		transform.rigidbody.AddForce(Vector3.forward*100);
		
		
	}
}
