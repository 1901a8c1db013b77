using UnityEngine;

/// <summary>
/// Shows or hides the joint object on request.
/// </summary>
public class AttachHingeJoint : MonoBehaviour {

	public GameObject joint;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void attach()
	{
		joint.SetActive (true);
	}
	public void remove()
	{
		joint.SetActive (false);
	}
}
