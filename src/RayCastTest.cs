using UnityEngine;

public class RayCastTest : MonoBehaviour {
	public Transform cameraTarget;
	private Ray camRay;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		Vector3 targetDir = cameraTarget.position - transform.position;
		float dist = targetDir.magnitude;
		Transform tx = transform;
		// tx is this same transform, so LookAt turns this object itself toward cameraTarget.
		tx.LookAt (cameraTarget);
		Vector3 dir = targetDir / dist;
		Debug.DrawRay(transform.position,tx.forward,Color.red);
	}
}
