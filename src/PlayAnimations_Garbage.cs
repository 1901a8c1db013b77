using UnityEngine;

/// <summary>
/// The garbage truck's animation on "PlayAnimationObject".
/// </summary>
public class PlayAnimations_Garbage : MonoBehaviour {

	public void StopGarbage()
	{
		gameObject.animation.Stop();
	}
}
