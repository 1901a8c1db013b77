/*
 * Hides a canvas at start. Touching a bottom-tagged collider shows the canvas and sends
 * StopGarbage to PlayAnimations_Garbage. Touching a dump-tagged collider marks the level completed
 * and loads GameOver after three seconds.
 */
using UnityEngine;
using System.Collections;

public class Bucket : MonoBehaviour {
	public GameObject Canvas_Obj,TruckObject;
	public AudioClip DirtSound;

	// Use this for initialization
	void Start () {
		Canvas_Obj.SetActive (false);
	}
	
	void OnTriggerEnter (Collider col) {
		if (col.tag.Equals ("bottom"))
		{
			Canvas_Obj.SetActive (true);
			GameObject.Find("PlayAnimationObject").GetComponent<PlayAnimations_Garbage>().SendMessage("StopGarbage");
			Debug.Log ("ok");
		}
		if(col.tag.Equals("dump"))
		{
			StartCoroutine(Delay());
		}
	}
	System.Collections.IEnumerator Delay()
	{
		yield return new WaitForSeconds(3);
		PlayerPrefs.SetString("levelState","completed");
		PlayerPrefs.Save();
		Application.LoadLevel("GameOver");
	}
}
