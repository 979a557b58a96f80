/*
 * Entering the trigger latches a flag; each frame after, two bridge halves rotate oppositely until
 * the first exceeds 18 degrees.
 */
using UnityEngine;

[System.Serializable]
public class BridgeOpenTrigger : MonoBehaviour {

	public bool open_bridge;
	public Transform bridge1;
	public Transform bridge2;

	// Use this for initialization
	public void Start () {

		open_bridge = false;
		
	}
	
	// Update is called once per frame
	public void Update () {

		if (open_bridge) {

			if (bridge1.transform.localEulerAngles.x <= 18) {
			
				// At 1.5 degrees per second, rising from 0 takes about 12 seconds.
				bridge1.transform.Rotate (Vector3.right, Time.deltaTime * 1.5f);
				bridge2.transform.Rotate (Vector3.left, Time.deltaTime * 1.5f);
			}

		}
		
	}

	public void OnTriggerEnter(){

		open_bridge = true;

	}
}
