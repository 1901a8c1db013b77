/*
 * Holding the pointer plays BucketJackAnimation and the audio source tagged bucketSound; releasing
 * sets the clip speed to zero, freezing the clip.
 */
using UnityEngine;

public class GameUi : MonoBehaviour {
	
	public GameObject BucketAnimation, BucketSound;

		
	public void PointerDown()
	{
		BucketAnimation.animation.Play ();
		BucketAnimation.animation ["BucketJackAnimation"].speed = 1f;
		GameObject.FindWithTag("bucketSound").GetComponent<AudioSource>().Play();
	}

	public void PointerUp()
	{
		BucketAnimation.animation ["BucketJackAnimation"].speed = 0f;
	}
}
