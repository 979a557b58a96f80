/*
 * Shows the player car's speed as a UI number, rounded velocity magnitude times 3, and hides it in
 * the inside camera or once the car finishes.
 */
using UnityEngine;

[System.Serializable]
public class speedSteering : MonoBehaviour {
		public Transform PlayerCar;
		public bool fluctuate;
		public int speed;
		public UnityEngine.UI.Text speedtext;
		
		void Start()
		{
				
				Invoke("change",5);
		}
		
		void Update () {
		
		// After 5 s, change and change1 alternate every 0.1 s and add 0 or 1, so a magnitude of 10
		// flickers between 30 and 31.
		if(fluctuate==true)
		speed=0;
		else
		speed=1;
		
	
	
		
		string speedvalue=string.Format("{000}",Mathf.Round(PlayerCar.rigidbody.velocity.magnitude* 3)+speed);
		
		
		if(pauseMenu.insideCameraBool == true || finishline.carEnd == true)
		{
			speedtext.gameObject.SetActive(false);
		}
		else
		{
			speedtext.gameObject.SetActive(true);
		}
		
		
		speedtext.text=speedvalue;
	
	}
	
	public void change()
	{
			fluctuate=true;
			Invoke("change1",0.1f);
	}
	
	public void change1()
	{
			fluctuate=false;
			Invoke("change",0.1f);
	}
	}
