using UnityEngine;

public class SmoothFollowCSharp : MonoBehaviour {
	public Transform target;
	public GameObject tempObj;
	public float distance = 6.0f;
	public float height = 2.5f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;

	// Use this for initialization
	[AddComponentMenu ("Camera-Control/Smooth Follow")]
	void Start () {
	
	}
	/// <summary>
	/// Runs in LateUpdate so the camera moves after the target has moved this frame.
	/// </summary>
	void LateUpdate () {
		
		// The target is looked up by the Garbage_Cam tag every frame, which replaces any target
		// set in the inspector; with no tagged object there is no target.
		tempObj = GameObject.FindGameObjectWithTag ("Garbage_Cam");
		target = tempObj ? tempObj.transform : null; 	
		if (!target)
			return;
		
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		
		// With rotationDamping 3 at 60 fps, each frame closes 3/60 = 5% of the remaining angle
		// gap. Height damping works the same way.
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y +0.05f;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		// With distance 6 and a heading of 0, this puts the camera 6 units along -z from the
		// target before the height is applied.
		transform.position -= currentRotation * Vector3.forward * distance;
		
		// Set the height of the camera
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		
		// Always look at the target
		transform.LookAt (target);
		
	}
}
