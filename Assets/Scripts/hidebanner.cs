using UnityEngine;

public class hidebanner : MonoBehaviour {

	void Awake()
	{
	}
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
