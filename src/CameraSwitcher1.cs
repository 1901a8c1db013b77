/*
 * Each call to CameraSwitch moves on one camera, normally switching off only the previous camera
 * and switching on the next one.
 */
using UnityEngine;

public class CameraSwitcher1 : MonoBehaviour {

	public GameObject[] cameras;

	private int currentIndex;
	private bool FirstTime;
	// Use this for initialization
	void Start () {
		currentIndex = 0;
		FirstTime = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void CameraSwitch()
	{
		currentIndex ++;
		if (currentIndex < cameras.Length) {
			if (currentIndex > 0) {
				cameras [currentIndex - 1].SetActive (false);
			}
			cameras [currentIndex].SetActive (true);
			FirstTime = true;
			Debug.Log ("inside");
		} else {
			// On wrap-around, every camera from index 1 up is switched off and camera 0 is
			// switched on. With three cameras, calls show 1, 2, then 0.
			for (int i = 1; i < cameras.Length; i++) {
				cameras [i].gameObject.SetActive (false);
			}
			currentIndex = 0;
			cameras [currentIndex].SetActive (true);
		}
		Debug.Log ("Current_Index" + currentIndex);
	}
}
