/*
 * Handles the rate prompt buttons. Each button shows gameover and hides the dialog.
 */
using UnityEngine;

public class RateUsScript : MonoBehaviour {
	public GameObject gameover;
	public GameObject ilikeit;
	public GameObject notNow;
	public GameObject feedback;
	public GameObject RateUsDialogue;
	// Use this for initialization
	void Start () {
	
	}


	public void rateUsAction() {
		// The "rated" value is written to disk at once with Save, before the rate link opens.
		PlayerPrefs.SetString ("rateUsDialog", "rated");
		PlayerPrefs.Save ();
		AGameUtils.rateUsLink ();
		gameover.SetActive (true);
		this.gameObject.SetActive (false);
	}

	public void notNowAction() {
		gameover.SetActive (true);
		RateUsDialogue.SetActive (false);
	}

	public void feedbackAction() {
		AGameUtils.SendFeedbackMail ();
		gameover.SetActive (true);
		RateUsDialogue.SetActive (false);
	}

}
