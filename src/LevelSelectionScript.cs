using UnityEngine;

/// <summary>
/// Level selection: a level button saves the level and starts it; back returns to truck selection.
/// </summary>
public class LevelSelectionScript : MonoBehaviour {

	public static int BackToTruckSelectionCheck;

	public void levelButtonAction(int level)
	{
		PlayerPrefs.SetInt("level", level);
		Application.LoadLevel("GamePlay");
	}

	public void backButtonAction()
	{
		BackToTruckSelectionCheck = 1;
		Application.LoadLevel("MainMenu");
	}
}
