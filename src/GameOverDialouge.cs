using UnityEngine;

/// <summary>
/// The game over dialog's buttons; the scene manager listens to their events.
/// </summary>
public class GameOverDialouge : MonoBehaviour {

	public static event System.Action resetGameEvent;
	public static event System.Action MainMenuEvent;

	public void restartButtonAction()
	{
		if (resetGameEvent != null)
		{
			resetGameEvent ();
		}
	}

	public void mainmeuButtonAction()
	{
		if (MainMenuEvent != null)
		{
			MainMenuEvent ();
		}
	}
}
