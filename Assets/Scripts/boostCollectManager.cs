/*
 * An object named body entering plays a sound, sets the shared nitro flag for four seconds and
 * swaps child 0 for child 1.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class boostCollectManager : MonoBehaviour {
	
	public Vector3[] resetPositions;
	public Transform player;
	public int counter;

	public AudioClip pickSound;

	// Use this for initialization
	public void Start () {
		counter = 0;
		// A missing sound key reads as 0, so audio starts disabled.
		if (PlayerPrefs.GetInt("sound") > 0)
			this.audio.enabled = true;
		else
			this.audio.enabled = false;
	}

	public void OnTriggerEnter(Collider col){
		if (col.name.Equals("body")) {
			this.audio.PlayOneShot(pickSound);
			pauseMenu.nitroOn = true;
			this.transform.GetChild (0).gameObject.SetActive (false);
			this.transform.GetChild (1).gameObject.SetActive (true);
			Invoke ("nitroOff", 4);
	  }
	}

	public void nitroOff(){
		pauseMenu.nitroOn = false;
	}
}
