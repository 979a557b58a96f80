using UnityEngine;

public class admobDestroy : MonoBehaviour {

	AdsManager ads;

	void Awake(){

	}

	// Update is called once per frame
	void Update () {
	
	}
}
