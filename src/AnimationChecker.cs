using UnityEngine;

/// <summary>
/// Shows the next objective once this object's animation stops, then hides the parent.
/// </summary>
public class AnimationChecker : MonoBehaviour {

	public GameObject NextObjective;
	private bool destroy;
	// Use this for initialization
	void Start () {
		destroy = false;
	}
	
	// Update is called once per frame
	void Update () {
		// The destroy flag makes the hand-off happen only once.
		if( !gameObject.animation.isPlaying && (!destroy) && NextObjective!=null)
		{
		
		NextObjective.SetActive(true);

		destroy = true;
		this.gameObject.transform.parent.gameObject.SetActive(false);
		
	}
	}
}
