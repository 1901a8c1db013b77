/*
 * A LevelObject zone that completes when the vehicle is parked inside it. Start sets the strip's
 * font size for some levels and shows ShowText on the strip after six seconds. While ParkingDone
 * is set, a collider tagged ObjectTag inside the trigger removes the zone's markers, reports
 * completion, freezes the crane-tagged vehicle and plays the animation camera. A coroutine then
 * hands control back.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class PickPointObjective : LevelObject {

	/// <summary>
	/// Activated whenever ParkingDone is set and anything stays in the trigger, before the tag is
	/// checked.
	/// </summary>
	public GameObject next; //next Level Object as tons of Levels objective have a order
	public GameObject PlayAnimationObject;
	public string ObjectTag="Default";
	public string ShowText;
	// Use this for initialization
	void Start () {
	
		// Level 10 matches this check and the one below, so its font size ends at 21.
		if (PlayerPrefs.GetInt ("level") == 6 || PlayerPrefs.GetInt("level") == 10) {
			GameObject.Find ("ObjectiveStrip").GetComponentInChildren<Text> ().fontSize = 22;
		}
		if (PlayerPrefs.GetInt ("level") == 8) {
			GameObject.Find ("ObjectiveStrip").GetComponentInChildren<Text> ().fontSize = 25;
		}
		if (PlayerPrefs.GetInt ("level") == 10) {
			GameObject.Find ("ObjectiveStrip").GetComponentInChildren<Text> ().fontSize = 21;
		}
		// ParkingDone is static and shared, so it is cleared here and must be set again after this
		// zone starts.
		WheelRayCast.ParkingDone = false;
		StartCoroutine(StartDelay());
	}
	IEnumerator StartDelay()
	{
		yield return new WaitForSeconds(6);
		GameObject.Find ("ObjectiveStrip").GetComponentInChildren<Text> ().text = ShowText;
		GameObject.Find ("ObjectiveStrip").gameObject.animation.Play ();
	}
	
	// Update is called once per frame
	void Update () {
	


	}


	void OnTriggerStay(Collider collidedObject)
	{
		if (WheelRayCast.ParkingDone) {

			Debug.Log("nowwww");		
			if (next != null) {
				next.SetActive (true);

			}
			if(collidedObject.tag == ObjectTag) {
				

				// Disabling the box collider stops later trigger calls, so the completion steps do
				// not repeat on the next physics step.
				gameObject.GetComponent<BoxCollider>().enabled = false;
				GameObject cube  = gameObject.transform.GetChild(0).gameObject;
				for(int i= 0;i<cube.transform.childCount;i++){
					Debug.Log("child name:"+cube.name);
					cube.transform.GetChild(i).gameObject.SetActive(false);
				}
				ObjectiveCompleted();
				Debug.Log("name"+transform.GetChild(1).gameObject.name);
				// Destroy takes effect at the end of the frame, so childCount and indices 1 and 2
				// still count the original children below.
				Destroy(transform.GetChild(1).gameObject);
				if (transform.childCount > 2) {
					Destroy(transform.GetChild(2).gameObject);
				}

				foreach (Transform child in gameObject.transform)
				{
					if(child.gameObject.name.Equals("Cube"))
					Destroy(child.gameObject);
				}
				// The truck is held kinematic during the animation and released again in delay or
				// delayRepair.
				GameObject.FindWithTag("crane").GetComponent<Rigidbody>().isKinematic = true;
				if(PlayAnimationObject != null) {
					PlayAnimationObject.SetActive(true);	
				}

				GameObject.Find("AnimationCamera").GetComponent<Camera>().enabled = true;
				GameObject.Find("Steering").GetComponent<Rotation>().enabled= false;
				if(!gameObject.name.Equals("Park") && !gameObject.name.Equals("Repair")){
					GameObject.Find("door").animation.Play();
					GameObject.Find("door 01").animation.Play();
				}
				// The Repair zone hands control back after 2 seconds; other zones wait 8.3
				// seconds.
				if(gameObject.name.Equals("Repair")){
					StartCoroutine(delayRepair());
				}else{
					StartCoroutine(delay());

				}

				if (gameObject.transform.childCount > 2) {
					gameObject.transform.GetChild(2).gameObject.SetActive(false);
				
				}
			}
		}
		
		
	}
	
	/// <summary>
	/// Undoes the freeze from OnTriggerStay. It re-enables vehicle control with hudSpeed at 0,
	/// makes the body non-kinematic, and switches from the animation camera back to steering.
	/// </summary>
	IEnumerator delay()
	{
		yield return new WaitForSeconds(8.3f);
		GameObject.FindGameObjectWithTag("crane").GetComponent<VehicleControl>().enabled= true;  
		GameObject.FindGameObjectWithTag("crane").GetComponent<VehicleControl>().hudSpeed = 0;
		GameObject.FindWithTag("crane").GetComponent<Rigidbody>().isKinematic = false;
		
		GameObject.Find("AnimationCamera").GetComponent<Camera>().enabled = false;
		GameObject.Find("Steering").GetComponent<Rotation>().enabled= true;
		if(PlayAnimationObject != null) {
			PlayAnimationObject.SetActive(false);	
		}

	}
	
	IEnumerator delayRepair()
	{
		yield return new WaitForSeconds(2f);
		GameObject.FindGameObjectWithTag("crane").GetComponent<VehicleControl>().enabled= true;  
		GameObject.FindGameObjectWithTag("crane").GetComponent<VehicleControl>().hudSpeed = 0;
		GameObject.FindWithTag("crane").GetComponent<Rigidbody>().isKinematic = false;
		
		GameObject.Find("AnimationCamera").GetComponent<Camera>().enabled = false;
		GameObject.Find("Steering").GetComponent<Rotation>().enabled= true;
		if(PlayAnimationObject != null) {
			PlayAnimationObject.SetActive(false);	
		}
		
	}
}
