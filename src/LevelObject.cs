using UnityEngine;

/// <summary>
/// Base of the level's objectives; a completed objective is announced to the level, the strip and
/// the arrow.
/// </summary>
public class LevelObject : MonoBehaviour {

	public static event System.Action<GameObject> Objective_Complete;
	public bool isLastObjective;
	public string ObjectiveText;

	public void ObjectiveCompleted()
	{
		if (Objective_Complete != null)
		{
			Objective_Complete (gameObject);
		}
	}
}
