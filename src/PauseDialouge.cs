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
		// Nothing in this class restores the time scale, and timeScale stays at 0 across
		// Application.LoadLevel.
		Time.timeScale = 0;
		PauseDialogue.SetActive(true);
	}
	
	public void resumeButtonAction() 
	{
	}
	
	public void restartButtonAction()
	{
		Application.LoadLevel("GamePlay");
	}
	public void mainmeuButtonAction()
	{
		MoPubAds.hideBanner(false);
		Application.LoadLevel ("Main");
	}
	
	void OnDisable()
	{
	}
}
