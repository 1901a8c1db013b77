/*
 * When a collider tagged ObjectTag enters, waits 3 seconds. It then disables this trigger and
 * swaps the previous truck, towed object and 2D marker for the next truck and towed object.
 */
using UnityEngine;
using System.Collections;

public class SecondTowAnimation : MonoBehaviour {
	public GameObject PreviousTruck_Tow;
	public GameObject Previous_Towing_Object;
	public GameObject Previous_Tow_truck_2d;
	public GameObject NextTruck_Tow;

	public GameObject NextTowing_Object;
	public string ObjectTag="Default";
	
	void OnTriggerEnter(Collider collidedObject)
	{
		
		if(collidedObject.tag == ObjectTag) {
			// Each entry that happens before the collider is disabled starts another coroutine.
			StartCoroutine( SecondTowDelay());
			
		}	
		
	}
	
	IEnumerator SecondTowDelay()
	{
		yield return new WaitForSeconds(3);
		gameObject.GetComponent<BoxCollider>().enabled = false;
		Previous_Tow_truck_2d.SetActive(false);
		PreviousTruck_Tow.SetActive(false);
		Previous_Towing_Object.SetActive(false);
		NextTowing_Object.SetActive(true);
		NextTruck_Tow.SetActive(true);
	}
}
