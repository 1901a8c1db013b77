using UnityEngine;

/// <summary>
/// Base of the level managers: listens for completed objectives and ends the level.
/// </summary>
public class Level : MonoBehaviour {

	public GameObject[] objectives;

	protected void Start () {
		LevelObject.Objective_Complete += objectiveCallBack;
	}

	void OnDisable()
	{
		LevelObject.Objective_Complete -= objectiveCallBack;
	}

	protected virtual void objectiveCallBack(GameObject obj)
	{
	}

	protected void levelCompleted()
	{
		PlayerPrefs.SetString("levelState","completed");
		PlayerPrefs.Save();
		Application.LoadLevel("GameOver");
	}
}
