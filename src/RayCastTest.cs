using UnityEngine;

public class RayCastTest : MonoBehaviour {
	public Transform cameraTarget;
	private Ray camRay;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		transform.LookAt (cameraTarget);
		Debug.DrawRay(transform.position,transform.forward,Color.red);
	}
}
