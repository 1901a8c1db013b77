/*
 * Brake button: clickStart sets the selected vehicle's hudSpeed to -1 and clickEnd puts it back to
 * 0.
 */
using UnityEngine;

public class ApplyBreak : MonoBehaviour {

	VehicleControl driveScript;
	public GameObject Ambulances;
	// Use this for initialization
	void Start () {
		driveScript = Ambulances.transform.GetChild (PlayerPrefs.GetInt ("CurntIndx")).GetComponent<VehicleControl> ();

	}
	
	public void clickStart()
	{
		driveScript.hudSpeed = -1f;
		Debug.Log ("Accelrate Touch Begin");
	}
	public void clickEnd()
	{
		driveScript.hudSpeed = 0f;
		Debug.Log (" Accelrate Touch End");
	}
}
