using UnityEngine;

/// <summary>
/// A touch button: announces a press that starts on it and a press released on it, while enabled.
/// </summary>
public class DialogButton : MonoBehaviour {

	public event System.Action<GameObject> TouchBegin_Click_Event;
	public event System.Action<GameObject> TouchDown_Click_Event;

	void OnMouseDown()
	{
		if (enabled && TouchBegin_Click_Event != null)
		{
			TouchBegin_Click_Event (gameObject);
		}
	}

	void OnMouseUpAsButton()
	{
		if (enabled && TouchDown_Click_Event != null)
		{
			TouchDown_Click_Event (gameObject);
		}
	}
}
