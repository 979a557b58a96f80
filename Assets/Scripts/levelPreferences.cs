/*
 * Hides or shows a level button's lock image from the saved "<object name>Unlocked" flag, with
 * level1 always unlocked.
 */
using UnityEngine;

public class levelPreferences : MonoBehaviour {

	public GameObject lockImage;

	public void setTextures () {
		if(PlayerPrefs.GetString(this.transform.name+"Unlocked").Equals("true")){
			lockImage.SetActive(false);
		}else{
			lockImage.SetActive(true);
		}
	}
	void Start () {
		PlayerPrefs.SetString ("level1Unlocked", "true");
		setTextures ();
	}

    
}
