/*
 * On colliding with Hardle- or buildings-tagged objects, vibrates the device and plays the crash
 * clip through the camera.
 */
using UnityEngine;

public class CrashSound : MonoBehaviour {
	public Camera Main2dCamera;
	public AudioClip Crashsound;
	
	void OnCollisionEnter(Collision collision) 
	{
		if(collision.gameObject.tag == "Hardle" || collision.gameObject.tag == "buildings")
		{
			Handheld.Vibrate();
			Main2dCamera.audio.PlayOneShot(Crashsound);
		}
	}
}
