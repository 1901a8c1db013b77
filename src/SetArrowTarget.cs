using UnityEngine;

/// <summary>
/// Only holds references to arrowScipt and levelManager and runs no logic of its own.
/// </summary>
public class SetArrowTarget : MonoBehaviour {

	public Arrow arrowScipt;
	public LinkedLevels levelManager;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
