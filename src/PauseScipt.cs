/*
 * Runs the in-game pause flow. PauseButtonAction hides the driving buttons, disables steering and
 * the map camera, stops the crane-tagged vehicle's audio, then freezes time, and resumeGame
 * reverses each step. gamePaused guards PauseGame and ResumeGame so repeated calls do nothing.
 */
using UnityEngine;

public class PauseScipt : MonoBehaviour {
	public GameObject pauseDialouge;
	bool gamePaused;
	public GameObject Race;
	public GameObject Break;
	public GameObject Slide;
	public GameObject CameraBtn;
	public GameObject helpBtn;
	public GameObject MapCam;

	// Use this for initialization

	bool press;
	public AudioClip SirenSound ;
	void Start () {
	
		press = false;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void PauseGame()
	{
		if (gamePaused == false) {
			pauseGame();
		} 
	}
	
	public void ResumeGame()
	{
		if (gamePaused) {
			resumeGame();
		} 
			// This line sits outside the check, so steering is re-enabled even when the game was
			// not paused.
			GameObject.Find("Steering").GetComponent<Rotation>().enabled= true;
	}

	public void PauseButtonAction()
	{
		Race.SetActive(false);
		Break.SetActive(false);
		CameraBtn.SetActive(false);
		helpBtn.SetActive(false);
		pauseGame ();
		GameObject.Find("Steering").GetComponent<Rotation>().enabled= false;
		MapCam.SetActive (false);
		GameObject.FindWithTag("crane").GetComponent<AudioSource>().Stop();
	}
	/// <summary>
	/// Shows the dialog and freezes time but leaves the driving buttons and steering alone;
	/// PauseButtonAction handles those.
	/// </summary>
	public void pauseGame()
	{
		showPauseDialouge ();
		Time.timeScale = 0f;
		gamePaused = true;
	}
	public void resumeGame()
	{
		Race.SetActive(true);
		Break.SetActive(true);
		CameraBtn.SetActive(true);
		helpBtn.SetActive(true);
		Time.timeScale = 1.0f;
		gamePaused = false;
		pauseDialouge.SetActive(false);
		MapCam.SetActive (true);
		GameObject.FindWithTag("crane").GetComponent<AudioSource>().Play();
	}
	
	public void showPauseDialouge()
	{

		pauseDialouge.SetActive (true);
	}

	void OnDisable()
	{
	}

	public void restartButtonAction()
	{
		// The time scale is reset first so the loaded scene does not start frozen.
		Time.timeScale = 1;
		Application.LoadLevel ("GamePlay");
	}
	public void mainmeuButtonAction()
	{
		Time.timeScale = 1;
		MoPubAds.hideBanner(false);
		Application.LoadLevel ("MainMenu");
	}
	
	public void SirenButton()
	{
		Camera.main.audio.PlayOneShot(SirenSound);
	}
}
