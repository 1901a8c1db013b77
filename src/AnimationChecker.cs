using UnityEngine;

/// <summary>
/// Shows the next objective once this object's animation stops, then hides the parent.
/// </summary>
public class AnimationChecker : MonoBehaviour {

	public GameObject NextObjective;
	private bool handedOff;
	// Use this for initialization
	void Start () {
		handedOff = false;
	}
	
	// Update is called once per frame
	void Update () {
		// The handedOff flag makes the hand-off happen only once.
		if( !gameObject.animation.isPlaying && (!handedOff) && NextObjective!=null)
		{
		
		NextObjective.SetActive(true);

		handedOff = true;
		this.gameObject.transform.parent.gameObject.SetActive(false);
		
	}
	}
}
