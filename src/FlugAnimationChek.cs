using UnityEngine;

public class FlugAnimationChek : MonoBehaviour {

	public GameObject flug;

	// Update is called once per frame
	void Update () {
		// Once the animation stops, shows flug and hides the parent, disabling this too.
		if (!gameObject.animation.isPlaying){
			flug.SetActive(true);
			gameObject.transform.parent.gameObject.SetActive(false);
		}
	}
}
