/*
 * Plays the crowd audio only when the saved Volume is above zero.
 */
using UnityEngine;

public class crowsSoundManager : MonoBehaviour {
public AudioSource crowdSounds;
	void Start () {
	
		if(PlayerPrefs.GetInt("Volume")>0){
			crowdSounds.Play();
		}
		else
		{
			crowdSounds.Pause();
		}
	}
}
