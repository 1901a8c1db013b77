using UnityEngine;

public class CarLoadingAnimation  : MonoBehaviour {
	//animation script //
	public GameObject Car;
	public Transform [] colliders;
	public float enginePower;
	public Vector3 centerOfMass;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Reapplies the center of mass and engine torque every frame so inspector edits take
		// effect live.
		transform.gameObject.rigidbody.centerOfMass = centerOfMass;
		for (int i=0; i<colliders.Length; i++)
		{
			WheelCollider wheel;
			// Each colliders entry must hold a WheelCollider.
			wheel=colliders[i].GetComponent<WheelCollider>();
			wheel.motorTorque=enginePower;
		}
	}
}
