using UnityEngine;

/// <summary>
/// An accelerate button that sends full forward HUD input while pressed.
/// </summary>
public class Accelrate : MonoBehaviour {

	VehicleControl driveScript;
	public GameObject Ambulances;

	// Use this for initialization
	void Start () {
		// The vehicle is picked by the saved "CurntIndx" child index, so the child order must
		// match the selection.
		driveScript = Ambulances.transform.GetChild (PlayerPrefs.GetInt ("CurntIndx")).GetComponent<VehicleControl> ();

	}
	
	// Update is called once per frame
	void Update () {
	}

	public void clickStart()
	{
		driveScript.hudSpeed = 1f;
		Debug.Log ("Accelrate Touch Begin");
	}
	public void clickEnd()
	{
		driveScript.hudSpeed = 0f;
		Debug.Log (" Accelrate Touch End");
	}
}
