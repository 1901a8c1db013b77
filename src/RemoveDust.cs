using UnityEngine;

/// <summary>
/// The cleaning brush: each dust, a collider named "Plane", that it meets is hidden and counted.
/// </summary>
public class RemoveDust : MonoBehaviour {

	public static int Dustcounter;

	void OnTriggerEnter(Collider col)
	{
		if (col.name.Equals("Plane"))
		{
			col.gameObject.SetActive(false);
			Dustcounter++;
		}
	}
}
