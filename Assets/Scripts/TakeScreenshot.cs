/*
 * Each F9 press saves a screenshot under the first unused screenshotN.png name, counting up from
 * the last number tried.
 */
using UnityEngine;

public class TakeScreenshot : MonoBehaviour
{

	int screenshotCount;
	// Update is called once per frame
	void Update()
	{
		if (Input.GetKeyDown("f9"))
		{
			string name;
			do
			{
				screenshotCount++;
				name = "screenshot" + screenshotCount + ".png";
			} while(System.IO.File.Exists(name));
			Application.CaptureScreenshot(name);
		}
	}
}
