/*
 * At start, reads the saved "level" value, activates the matching vehicle and connects this
 * object's HingeJoint to that vehicle's rigidbody so it is towed.
 */
using UnityEngine;

public class TowObject : MonoBehaviour {
	public GameObject Bus,car,jeep;
	public Rigidbody Bus_rigid,car_rigid,jeep_rigid;
	// Use this for initialization
	void Start () {

		// Levels 1 and 8 use the car, 2, 5, 7 and 10 the bus, and 3 and 9 the jeep. Levels 4 and
		// 6, a missing key (read as 0) or any other value leave every vehicle and the joint
		// unchanged.
		if (PlayerPrefs.GetInt ("level") == 1) {
			car.SetActive(true);
			// Each branch needs a HingeJoint on this same GameObject.
			GetComponent<HingeJoint>().connectedBody =car_rigid;
		}
		else if (PlayerPrefs.GetInt ("level") == 2) {
			Bus.SetActive(true);
			GetComponent<HingeJoint>().connectedBody =Bus_rigid;
		}
	
		else if (PlayerPrefs.GetInt ("level") == 3) {
			jeep.SetActive(true);
			GetComponent<HingeJoint>().connectedBody =jeep_rigid;
		}
		
		else if (PlayerPrefs.GetInt ("level") == 4) {
		}

		else if (PlayerPrefs.GetInt ("level") == 5) {
			Bus.SetActive(true);
			GetComponent<HingeJoint>().connectedBody =Bus_rigid;
		}
		
		else if (PlayerPrefs.GetInt ("level") == 6) {
		}
		
		else if (PlayerPrefs.GetInt ("level") == 7) {
			Bus.SetActive(true);
			GetComponent<HingeJoint>().connectedBody =Bus_rigid;
		}

		else if (PlayerPrefs.GetInt ("level") == 8) {
			car.SetActive(true);
			GetComponent<HingeJoint>().connectedBody =car_rigid;
		}

		else if (PlayerPrefs.GetInt ("level") == 9) {
			jeep.SetActive(true);
			GetComponent<HingeJoint>().connectedBody =jeep_rigid;
		}
		
		else if (PlayerPrefs.GetInt ("level") == 10) {
			Bus.SetActive(true);
			GetComponent<HingeJoint>().connectedBody =Bus_rigid;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
