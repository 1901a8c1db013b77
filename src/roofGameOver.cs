using UnityEngine;

public class roofGameOver : MonoBehaviour {

	public GameObject Posi;
	
	// Update is called once per frame
	void Update () 
	{
		CheckForHit(); 	// check for ground
	}
	
	void OnCollisionEnter(Collision collision)
	{
	}

	//raycasting detects the ground
	void CheckForHit()
	{
		
		RaycastHit hit; //store information about raycasting
		// The ray points along the local up axis of Posi, so it reaches the ground only once the
		// truck is upside down.
		Vector3 up = Posi.transform.TransformDirection(Vector3.up);
		
		//for debuging
		Debug.DrawRay(Posi.transform.position, up * 10, Color.green);
		
		//raycasting for check the ground
		if (Physics.Raycast(Posi.transform.position, up, out hit, 10))
		{
			// A roof hit on "terran" marks the level failed and saves it before GameOver loads, so
			// that scene can read the state.
			if (hit.collider.tag == "terran") {
				
				gameObject.tag = "Placed";
				
				PlayerPrefs.SetString ("levelState", "falied");
				PlayerPrefs.Save ();
				Application.LoadLevel("GameOver");
				Debug.Log("grounded"+gameObject.name);
			}

		}
	}
}
