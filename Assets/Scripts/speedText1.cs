/*
 * Uses the same speed readout as speedSteering, written from OnGUI to this object's TextMesh with
 * a flicker offset of 0 or -1, so a magnitude of 10 shows 30 or 29.
 */
using UnityEngine;

[System.Serializable]
public class speedText1 : MonoBehaviour {
	public Transform PlayerCar;
		public bool fluctuate;
		public int speed;
		
		// Use this for initialization
		void Start () {
		Invoke("change",5);

		
	}
	
	public void OnGUI () {
		
		if(fluctuate==true)
		speed=0;
		else
		speed=-1;
		
	
	
		
		string speedvalue=string.Format("{000}",Mathf.Round(PlayerCar.rigidbody.velocity.magnitude* 3)+speed);
		
		
		GetComponent<TextMesh>().text=speedvalue;
		
	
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
