/*
 * Plays this object's animation and enables the cleaning sound object while its trigger stays on a
 * road-tagged collider, and stops both on exit.
 */
using UnityEngine;

public class BrushesAnimation : MonoBehaviour {

	public GameObject CleaningSound;

	void OnTriggerStay(Collider col)
	{
		if(col.gameObject.tag.Equals("road"))
		{
			gameObject.animation.Play();
			CleaningSound.SetActive(true);
		}
	}

	void OnTriggerExit(Collider col)
	{
		if(col.gameObject.tag.Equals("road"))
		{
			gameObject.animation.Stop();
			CleaningSound.SetActive(false);
			Debug.Log("stop");

		}


	}
}
