/*
 * Turns every listed AudioSource on or off together, starting from the saved sound setting, where
 * a value above zero means on.
 */
using UnityEngine;

public class manageSounds : MonoBehaviour {

	public AudioSource[] allSounds;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("sound") > 0) {
			soundOnFtn ();
		} else {
			soundOffFtn();
		}
	}

	public void soundOnFtn(){
		foreach (AudioSource ss in allSounds) {
			ss.enabled = true;
		}
	}

	public void soundOffFtn(){
		foreach (AudioSource ss in allSounds) {
			ss.enabled = false;
		}
	}
}
