/*
 * Turns the camera with the device's gyroscope. Start puts a new parent between the camera and its
 * old parent, tilts that parent 90° about x for the screen orientation, and picks a z-correction.
 * Update then sets the camera's local rotation to the attitude times that correction, which the
 * parent's tilt turns into world space.
 */
using UnityEngine;

public class gyroCam : MonoBehaviour {

	 Gyroscope gyro; 
	 Quaternion rotFix;

	void Start()
	{
		Transform oldParent = transform.parent;
			GameObject camParent = new GameObject ("camParent");
			// Setting the parent keeps the world position, so placing the parent at the camera
			// first leaves the camera where it was.
			camParent.transform.position = transform.position;
			transform.parent = camParent.transform;
			camParent.transform.parent = oldParent;
		
		
		Input.gyro.enabled = true;
		
		if(Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
		{
				// In landscape the camera keeps its current yaw; in portrait the yaw is fixed at
				// 90°.
				camParent.transform.eulerAngles = new Vector3 (90f, transform.eulerAngles.y, 0f);
		}
		else if(Screen.orientation == ScreenOrientation.Portrait || Screen.orientation == ScreenOrientation.PortraitUpsideDown)
		{
				camParent.transform.eulerAngles = new Vector3 (90f, 90f, -90f);

		}
		
		
		if(Screen.orientation == ScreenOrientation.LandscapeLeft)
		{
			// With w = cos(θ/2) = 0.7071, θ is 90°, so this is a 90° turn about z.
			rotFix = new Quaternion (0, 0, 0.7071f, 0.7071f);			
		}
		else if(Screen.orientation == ScreenOrientation.Portrait)
		{
			// With w = 0, the angle is 180°, so this is a half turn about z.
			rotFix = new Quaternion (0, 0, 1, 0);
		}
		else if(Screen.orientation == ScreenOrientation.LandscapeRight)
		{
			// A -90° turn about z for the other landscape.
			rotFix = new Quaternion (0, 0, -0.7071f, 0.7071f);
		}
		else
		{
			// Upside-down portrait, and any other orientation, takes the attitude unturned.
			rotFix = Quaternion.identity;
		}
	}
	
	void Update()
	{
			Quaternion camRotation = Input.gyro.attitude * rotFix;
			
			transform.localRotation = camRotation;
		
		 Debug.Log(Input.gyro.attitude);
	}
}
