/*
 * Sets the car body's main texture in Awake from the saved "selectedCar" value: V02, V08, V11 and
 * V16 map to allTextures 0 to 3, and any other value leaves the texture as it is.
 */
using UnityEngine;

public class colorManagement : MonoBehaviour {

	public GameObject body;
	public Texture[] allTextures;
	void Awake(){
	
		if(PlayerPrefs.GetString("selectedCar").Equals("V02")){
			body.GetComponent<MeshRenderer>().materials[0].mainTexture = allTextures[0];
		}
		
		if(PlayerPrefs.GetString("selectedCar").Equals("V08")){
			body.GetComponent<MeshRenderer>().materials[0].mainTexture = allTextures[1];
		}
		if(PlayerPrefs.GetString("selectedCar").Equals("V11")){
			body.GetComponent<MeshRenderer>().materials[0].mainTexture = allTextures[2];
		}
		
		if(PlayerPrefs.GetString("selectedCar").Equals("V16")){
			body.GetComponent<MeshRenderer>().materials[0].mainTexture = allTextures[3];
		}
	
	}
}
