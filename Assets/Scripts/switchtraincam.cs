/*
 * When any collider enters this trigger, the train camera (hidden at Start) replaces the finish
 * camera and time runs five times faster.
 */
using UnityEngine;

[System.Serializable]
public class switchtraincam : MonoBehaviour {
		public Camera finishLineCamera;
		public Camera CameraTrain;
		
		void Start()
		{
		CameraTrain.gameObject.SetActive(false);
		}
		
	void Update () {
	
	}
	
	
	
	public	void OnTriggerEnter	(Collider col)
		{
		finishLineCamera.gameObject.SetActive(false);
		CameraTrain.gameObject.SetActive(true);
		Time.timeScale = 5;
		}
}
