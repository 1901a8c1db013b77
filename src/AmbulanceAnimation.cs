/*
 * When the object starts, this turns on the AnimationCamera and enables hoMove on the animation
 * object. An object named LastDropPoint picks the one tagged AmbulanceAnimation2, and any other
 * object picks the one tagged AmbulanceAnimation. With a next objective set, that objective is
 * shown, and after six seconds the animation is paused and destroyed and driving goes back to the
 * crane. With none set, the level ends after six seconds.
 */
using UnityEngine;
using System.Collections;

public class AmbulanceAnimation : MonoBehaviour {
	public GameObject NextObjective;
	// Use this for initialization
	void Start () {
		GameObject.Find("AnimationCamera").GetComponent<Camera>().enabled =true;
		if(this.gameObject.name == "LastDropPoint"){
			GameObject.FindGameObjectWithTag("AmbulanceAnimation2").GetComponent<hoMove>().enabled =true;
		}
		else{
			GameObject.FindGameObjectWithTag("AmbulanceAnimation").GetComponent<hoMove>().enabled =true;
		}
		// A null NextObjective marks this drop point as the last step of the level.
		if(NextObjective != null)
		{
						NextObjective.SetActive (true);
						StartCoroutine (ReturnControl ());
				} else {
			StartCoroutine(delay());
		}
	}

	IEnumerator delay()
	{
		yield return new WaitForSeconds(6);
		// Saved before LoadLevel so the completed state is written before the scene changes.
		PlayerPrefs.SetString("levelState","completed");
			PlayerPrefs.Save ();
		Application.LoadLevel("GameOver");
	}
	IEnumerator ReturnControl()
	{
		yield return new WaitForSeconds(6);
		GameObject.Find("AnimationCamera").GetComponent<Camera>().enabled =false;
		if(this.gameObject.name == "LastDropPoint"){
			
			GameObject.FindGameObjectWithTag("AmbulanceAnimation2").GetComponent<hoMove>().Pause();
			Destroy (GameObject.FindGameObjectWithTag("AmbulanceAnimation2"));
		}
		else{
			GameObject.FindGameObjectWithTag("AmbulanceAnimation").GetComponent<hoMove>().Pause();
			Destroy (GameObject.FindGameObjectWithTag("AmbulanceAnimation"));
			}
		GameObject.FindGameObjectWithTag("crane").GetComponent<VehicleControl>().enabled =true;
		// Zeroing hudSpeed clears any held throttle, since the accelerate and brake buttons set it
		// to 1 and -1.
		GameObject.FindGameObjectWithTag("crane").GetComponent<VehicleControl>().hudSpeed=0f;
		GameObject.FindWithTag("crane").GetComponent<Rigidbody>().isKinematic = false;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
