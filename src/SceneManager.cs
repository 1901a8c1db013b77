/*
 * Switches between main menu, level selection and gameplay by toggling three root objects, and
 * rebuilds gameplay from GamePlayObject on each reset. Start subscribes to the pause and game-over
 * static events so they reach this scene.
 */
using UnityEngine;

public class SceneManager : MonoBehaviour {
	public GameObject MainMenu;
	public GameObject LevelSelection;
	public GameObject GamePlay;
	public Object  GamePlayObject;
	public GameObject PlowTruck;
	public GameObject OilTanker;
	public Environment env;
	// Use this for initialization
	void Start () {
		LoadMainMenu ();
		//listen to the event to reset the game
		PauseDialouge.resetGameEvent += resetGameScene;
		PauseDialouge.MainMenuEvent += LoadMainMenu;

		GameOverDialouge.resetGameEvent += resetGameScene;
		GameOverDialouge.MainMenuEvent += LoadLevelSelection;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void resetGameScene()
	{
		// The old gameplay instance is destroyed and a fresh copy is instantiated, so each restart
		// begins from the prefab state.
		Destroy (GamePlay);
		GamePlay = (GameObject)Instantiate (GamePlayObject);
		env.SetEnvironmentAccordingToLevel ();
		GamePlay.SetActive (true);
		// Only levels 1 and 2 activate an extra vehicle.
		if (PlayerPrefs.GetInt ("level") == 1) {
			PlowTruck.SetActive(true);
		} else if (PlayerPrefs.GetInt ("level") == 2) {
			OilTanker.SetActive(true);
		
		}
	}
	
	public void LoadMainMenu()
	{
		MainMenu.SetActive (true);
		LevelSelection.SetActive (false);
		GamePlay.SetActive (false);
	}
	
	public void LoadLevelSelection()
	{
		MainMenu.SetActive (false);
		LevelSelection.SetActive (true);
		GamePlay.SetActive (false);
	}
	public void LoadGamePlay()
	{
		MainMenu.SetActive (false);
		LevelSelection.SetActive (false);
		resetGameScene ();
	}
}
