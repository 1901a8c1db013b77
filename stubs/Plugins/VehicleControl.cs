// Stand-in of the vehicle physics package's controller (not that package): the HUD's throttle
// moves the vehicle along its forward axis, with no wheels, engine or gears.
using UnityEngine;

public class VehicleControl : MonoBehaviour {

	const float topSpeed = 10f;
	public float hudSpeed;
	public CarSetting carSetting = new CarSetting();

	[System.Serializable]
	public class CarSetting {
		public float wantedRpm;
	}

	void Update () {
		if (rigidbody && rigidbody.isKinematic)
			return;
		transform.position += transform.forward * hudSpeed * topSpeed * Time.deltaTime;
	}
}
