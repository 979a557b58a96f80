using UnityEngine;

public class adsShow : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Reading the property is enough to create the ads singleton before other scripts use it.
		AdsManager instance = AdsManager.Instance;

	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
