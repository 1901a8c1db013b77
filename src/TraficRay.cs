using UnityEngine;

public class TraficRay : MonoBehaviour {
	RaycastHit hit;
	hoMove move;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public bool CheckRaycasting(){
		
		// The ray starts 0.2 to the object's right and 2 behind it, so the 6-unit probe reaches about 4
		// units ahead of it.
		Vector3 raycastStart = transform.position + transform.rotation * new Vector3(0.2f, 0, -2f);
		
		Debug.DrawRay (raycastStart, transform.forward*6f, Color.red);
		
		if(Physics.Raycast(raycastStart, transform.TransformDirection(Vector3.forward), out hit, 6f))
		{
			
			// Only a hit whose tag is exactly "SnowTruck" counts; other obstacles never pause
			// traffic.
			if (hit.transform.tag == "SnowTruck"){
				Debug.Log("Traffic-Pause");
				return true;
			} 
		}
		return false;
	}

	private void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "SnowTruck")
		{
			// Pause and Resume are paired across enter and exit, so traffic moves again once
			// contact with the truck ends.
			gameObject.GetComponent<hoMove>().SendMessage("Pause");
			Debug.Log("Traffic-Pause");
			
		}
	}

	private void OnCollisionExit(Collision col){
		
		if (col.gameObject.tag == "SnowTruck")
		{
			gameObject.GetComponent<hoMove>().SendMessage("Resume");
			Debug.Log("Traffic-Pause");

		}
	}
}
