/*
 * Pressing plays FinalMainPartGarbageAnimation at normal speed; releasing sets its speed to zero,
 * so holding the pointer advances the clip.
 */
using UnityEngine;

public class DumpAnimation : MonoBehaviour {


	public GameObject MainPartAnimation;

		
	public void PointerDown()
	{
		MainPartAnimation.animation.Play ();
		MainPartAnimation.animation ["FinalMainPartGarbageAnimation"].speed = 1f;
	}
	public void PointerUp()
	{
		MainPartAnimation.animation ["FinalMainPartGarbageAnimation"].speed = 0f;

	}
}
