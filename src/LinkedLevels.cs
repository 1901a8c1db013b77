/*
 * A Level whose objectives are reached in order, tracked as an index into the inherited objectives
 * list. An object flagged isLastObjective completes the level and sets the index to -1, so
 * getCurrentObjective then returns null.
 */
using UnityEngine;

public class LinkedLevels : Level 
{
	GameObject currentNode;
	int currentNodeIndex = 0 ;

	// Use this for initialization
	void Start () 
	{
		base.Start();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	protected override void objectiveCallBack(GameObject obj)
	{
		LevelObject lo = obj.GetComponent<LevelObject>();
		if(lo.isLastObjective)
		{
			Debug.Log("LinkedLevels --> Last objective");
			currentNodeIndex = -1 ;
			base.levelCompleted();
		}
		else
		{
			currentNodeIndex ++ ;
		}
		base.objectiveCallBack(obj);
	}

	public GameObject getCurrentObjective()
	{
		Debug.Log("Current Index Value" + currentNodeIndex);

		if(currentNodeIndex >= 0 && objectives[currentNodeIndex] != null)
		{
			return objectives[currentNodeIndex];
		}

		return null;
	}

}
