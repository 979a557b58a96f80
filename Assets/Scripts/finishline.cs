using UnityEngine;

/// <summary>
/// The finish-line trigger of a level. pauseMenu.OnGUI reads who crossed it first.
/// </summary>
[System.Serializable]
public class finishline : MonoBehaviour {

	public static bool trigger;
	public static bool carEnd;
	public static bool trainEnd;

	// These statics outlive scene loads, so each race clears them here.
	void Start () {
		trigger=carEnd=trainEnd=false;
	}

	// The car's collider is named "body"; any other collider is the train.
	void OnTriggerEnter (Collider col) {
		trigger=true;
		if(col.name.Equals("body"))
			carEnd=true;
		else
			trainEnd=true;
	}
}
