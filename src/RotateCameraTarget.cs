/*
 * Each frame casts a ray straight down from this object. When the ray hits a collider whose name
 * or tag is listed, it turns cameraTarget by rotateAngle about y, and moving off the listed
 * surfaces turns it back. rotated keeps the turn from being applied more than once.
 */
using UnityEngine;

public class RotateCameraTarget : MonoBehaviour {
	public Transform cameraTarget;
	public float rotateAngle;
	public string[] tags,names;

	Transform normalTransform;
	RaycastHit hit;
	bool rotated= false;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		Ray ray = new Ray(transform.position, -transform.up);

		if (Physics.Raycast(ray, out hit))
		{
			Debug.DrawRay(ray.origin, ray.direction);
			CheckAndRotateTarget();
		}
	}
	
	void CheckAndRotateTarget()
	{
		// Names are checked before tags. A tag miss turns the target back only when no name matched.
		checkForNames ();
		checkForTags ();
			
	}
	void checkForTags()
	{
		if (tags.Length > 0) {
			bool matched= false;
			for(int i =0;  i<tags.Length;i++){
				if(tags[i] == hit.transform.tag) {
					matched  = true;
					break;
				}
			}
			if(matched) {					
				rotateCameraTarget();
			} else if (System.Array.IndexOf(names, hit.transform.name) < 0) {
				normalCameraTarget();
			}
		}
		
	}
	
	void checkForNames()
	{
		if (names.Length > 0) {
			bool matched= false;
			
			for (int i=0; i<names.Length; i++) {
				if (names [i] == hit.transform.name) {
					
					matched = true;
					break;
				}
			}
			if (matched) {
				rotateCameraTarget ();
			} else {
				normalCameraTarget ();
			}	
		}
	}
	
	
	void rotateCameraTarget()
	{
		if (rotated == false) {
			Debug.Log ("rotateCameraTarget");
			rotated = true;
			// Example: a rotateAngle of 30 adds 30 degrees once, and normalCameraTarget later
			// subtracts the same 30.
			cameraTarget.Rotate(0,rotateAngle, 0);
		}
	}
	
	void normalCameraTarget()
	{
		if (rotated == true) {
			Debug.Log("normalCameraTarget");
			rotated = false;
			cameraTarget.Rotate (0, -rotateAngle, 0);
		}
	}
}
