using UnityEngine;

public class PlainerDetection : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Casts straight down from this object every frame and logs whatever it hits.
		Ray ray = new Ray(transform.position, -transform.up);
		RaycastHit hit;
		
		if (Physics.Raycast(ray, out hit))
		{
			Debug.DrawRay(ray.origin, ray.direction);
			Debug.Log("Hit object: " + hit.transform.name);
		}
	}
}
