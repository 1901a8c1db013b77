using UnityEngine;

/// <summary>
/// The on-screen stick: its knob follows the Horizontal and Vertical axes, each from -1 to 1.
/// </summary>
public class JoyStick : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		transform.localPosition = new Vector3(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"), 0);
	}

	public Vector2 GetPosition()
	{
		return transform.localPosition;
	}
}
