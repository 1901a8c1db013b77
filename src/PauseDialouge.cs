/*
 * Pauses gameplay by setting Time.timeScale to zero and showing the pause dialog. Resume undoes
 * both. Restart and main-menu set the time scale back to 1 before loading a scene, because the
 * scale persists across scene loads.
 */
using UnityEngine;

public class PauseDialouge : MonoBehaviour {
	public GameObject PauseDialogue;
	public GameObject resumeButton;
	public GameObject restart;
	public GameObject mainMenu;
	public static event System.Action resetGameEvent;
	public static event System.Action MainMenuEvent;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void Pause()
	{
		Time.timeScale = 0;
		PauseDialogue.SetActive(true);
	}
	
	public void resumeButtonAction() 
	{
		Time.timeScale = 1;
		PauseDialogue.SetActive(false);
	}
	
	public void restartButtonAction()
	{
		Time.timeScale = 1;
		Application.LoadLevel("GamePlay");
	}
	public void mainmeuButtonAction()
	{
		Time.timeScale = 1;
		MoPubAds.hideBanner(false);
		Application.LoadLevel ("Main");
	}
	
	void OnDisable()
	{
	}
}
