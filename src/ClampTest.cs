using UnityEngine;

public class ClampTest : MonoBehaviour {

	/// <summary>
	/// Clamp limit exposed in the inspector.
	/// </summary>
	public float clampVal = 10f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
