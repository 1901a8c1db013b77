using UnityEngine;

/// <summary>
/// Activates the next object when a wheel touches ground tagged "park".
/// </summary>
public class Parking : MonoBehaviour
{
	WheelHit hit = new WheelHit();
	public WheelCollider[] wheels;
	public static bool allTyres=false;
	public GameObject NextObject;

	void Start ()
	{
		allTyres = false;
	}

	void Update ()
	{
		
			//checking all the wheel collider for the wheel hit
			//boolean showing true or false depending on the ground with "park" tag.
			wheels = GetComponentsInChildren<WheelCollider> ();

			// Each wheel overwrites allTyres, so after the loop it reflects only the last grounded
			// wheel in the array.
			foreach (WheelCollider wc in wheels) {
				if (wc.GetGroundHit (out hit)) {
						
					if (hit.collider.tag.Equals ("park")) {
						Debug.Log (wc.name);
							allTyres = true;
						if(NextObject != null)
						{
							NextObject.SetActive(true);
						}
					} else {
						allTyres = false;
					}


		}
			}
		Debug.Log(allTyres);
	
	}
}
