/*
 * Each TouchDown event from the attached DialogButton switches off every camera and then switches
 * on the next one in the cameras array.
 */
using UnityEngine;

public class CameraSwitcher : MonoBehaviour {

	public GameObject[] cameras;

	private int currentIndex;
	// Use this for initialization
	void Start () {
		this.gameObject.GetComponent<DialogButton>().TouchDown_Click_Event+= switchCamera;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void switchCamera(GameObject obj)
	{
		Debug.Log("Camera Switcher Hit, cameras.length:"+cameras.Length);

		for (int i = 0; i < cameras.Length; i++) {
			cameras[i].SetActive(false);	
		}
		// currentIndex starts at 0, so the first press shows cameras[1]. With three cameras,
		// presses show 1, 2, 0, 1.
		currentIndex ++;
		Debug.Log ("CurrentIndexCamera"+currentIndex);
		if (currentIndex < cameras.Length) {
						cameras [currentIndex].SetActive (true);
		} else {
			currentIndex= 0;
			cameras [currentIndex].SetActive (true);
		}
	
	
	}
	void OnDisable()
	{
	}
}
