/*
 * Each frame this casts a ray 50 units down from the object. A hit on a collider named Plane tags
 * the object Placed, and any other hit tags it st. When four objects in the scene carry the Placed
 * tag, the parent's VehicleControl is disabled, its Rigidbody is made kinematic and ParkingDone is
 * set.
 */
using UnityEngine;

public class WheelRayCast : MonoBehaviour
{

	public static bool ParkingDone;
	private GameObject raycastObject;
	
	void Start ()
	{
		ParkingDone = false;
	}
		
	
	void Update ()
	{
		CheckForHit ();

		// The count covers the whole scene, not only this object.
		if(GameObject.FindGameObjectsWithTag("Placed").Length == 4)
		{
			Debug.Log("OkPlaced");
			gameObject.transform.parent.GetComponent<VehicleControl>().enabled =false;
			gameObject.transform.parent.GetComponent<Rigidbody>().isKinematic=true;
			ParkingDone=true;
		}
	}

	//for checking the plane with the name plane.
	void CheckForHit ()
	{
		RaycastHit hit;
		Vector3 down;
		down = gameObject.transform.TransformDirection (Vector3.down);
		Debug.DrawRay (gameObject.transform.position, down * 50, Color.green);
		// If the ray hits nothing, the tag stays as it was.
		if (Physics.Raycast(gameObject.transform.position, down, out hit, 50)) 
		{
			if (hit.collider.name == "Plane" && gameObject.name.Equals(this.name)) 
			{
				gameObject.tag = "Placed";
				
				Debug.Log("grounded"+gameObject.name);
			}
				else
			{
				gameObject.tag = "st";
			}
		}
	}
}
