/*
 * Casts a ray down this object's local up axis every frame and logs what it hits. On contact with
 * a hook-tagged collider, it looks up the VehicleControl five parents above that collider.
 * Collisions set isCollidedWithHook so the lookup runs once per contact, and leaving the hook
 * clears the flag. The trigger handler only checks that flag and never sets it, so it repeats the
 * lookup on every hook trigger entry.
 */
using UnityEngine;

/// <summary>
/// Tracks hook contact and looks up a VehicleControl on the hooked vehicle.
/// </summary>
public class HookCollisionScript : MonoBehaviour {
	private RaycastHit hit;
	private Ray myRay;
	private VehicleControl driveScript;
	private bool isCollidedWithHook = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		var upDir = transform.TransformDirection(Vector3.up);
		// The cast has no length limit, so it reaches any collider below.
		if(Physics.Raycast(transform.position, -upDir, out hit)){
			
			 Debug.DrawLine (transform.position, hit.point, Color.red  );
			Debug.Log(" Raycast Collider Name = " + hit.collider.gameObject.name);
			// Compares the hit object's name, not its tag, with trali.
			if(hit.collider.gameObject.name == "trali")
			{
				Debug.Log("pipes Unloaded");
				
			}
		}
		// Runs every frame, whether or not the cast hit.
		Debug.Log("Ray Cast not hit " + hit);
	}

	void OnCollisionStay(Collision collision)
	{
		Debug.Log("OIL BARREL OnCollisionStay " + collision.collider.tag + "   " + collision.collider.name);
		if(isCollidedWithHook == false && (collision.collider.tag == "hook" ))
		{
			// Walks five parents up from the hook collider; the lookup result is null if that
			// object has no VehicleControl.
			driveScript = collision.collider.transform.parent.parent.parent.parent.parent.GetComponent<VehicleControl>();
			isCollidedWithHook = true;
		}
		
	}

	void OnCollisionExit(Collision collision)
	{
		Debug.Log("OIL BARREL OnCollisionExit " + collision.collider.tag + "   " + collision.collider.name);
		if((collision.collider.tag == "hook" ))
		{	
			isCollidedWithHook = false;
		}
	}

	void OnTriggerEnter(Collider other)
	{
		Debug.Log("OIL BARREL OnTriggerEnter " + other.collider.tag + "   " + other.collider.name);
		if(isCollidedWithHook == false && (other.collider.tag == "hook" ))
		{
			Debug.Log("OIL BARREL OnTriggerEnter ============================ Colided");
			Debug.Log(""+ other.collider.gameObject.transform.parent.parent.parent.parent.parent.name);
			// Assumes the hook collider sits five levels under the VehicleControl owner; a shallower
			// hierarchy throws.
			driveScript = other.collider.gameObject.transform.parent.parent.parent.parent.parent.GetComponent<VehicleControl>();
			
			// Unity's boolean test on the component; it is true here when the object five levels
			// up has no VehicleControl.
			if(!driveScript)
			{
				Debug.Log(""+ other.collider.gameObject.transform.parent.parent.parent.parent.parent.name);
				Debug.Log("OIL BARREL OnTriggerEnter ============================ NOT ColLided");
			}

			
			
	
		}
	}
}
