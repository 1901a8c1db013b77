using UnityEngine;

/// <summary>
/// Hooks one handler to both touch-begin and touch-down events of the DialogButton on this object.
/// </summary>
public class AttackHingeOnCLick : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Both events are bound to onClick, and onClickUp is never subscribed.
		this.gameObject.GetComponent<DialogButton>().TouchBegin_Click_Event+= onClick;
		this.gameObject.GetComponent<DialogButton>().TouchDown_Click_Event+= onClick;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void onClick(GameObject sender)
	{
	}

	private void onClickUp(GameObject sender)
	{
	}
}
