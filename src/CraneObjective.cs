/*
 * This level objective starts by hiding the snow truck and the old controls and showing the crane
 * controls. It then activates either the digger or the lifter, as isdiggerCrane says, and hands
 * that object to the RotationControlScript with the matching SelectDigger flag.
 */
using UnityEngine;

public class CraneObjective : LevelObject {

	public GameObject snowTruck;
	public RotationControlScript rcs;
	public GameObject digger;
	public GameObject lifter;
	public GameObject oldControls;
	public GameObject craneControls;
	public bool isdiggerCrane = true;

	// Use this for initialization
	void Start () {
		snowTruck.SetActive (false);
		oldControls.SetActive (false);
		craneControls.SetActive (true);
		// Both start off so only the chosen one ends up active.
		digger.SetActive (false);
		lifter.SetActive (false);
		if (isdiggerCrane) {
			digger.SetActive (true);
			Debug.Log ("registring Crane instance id:" + digger.GetInstanceID ());
			rcs.digger = digger;
			rcs.SelectDigger (true);
		} else {
			lifter.SetActive (true);
			Debug.Log ("registring Crane instance id:" + lifter.GetInstanceID ());
			rcs.lifter = lifter;
			rcs.SelectDigger (false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Declared with new, so it hides rather than overrides the base method, and a call through a
	/// LevelObject reference runs the base version.
	/// </summary>
	public new void ObjectiveCompleted()
	{
		base.ObjectiveCompleted ();
	}
}
