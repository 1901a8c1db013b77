/*
 * Shows the stored level number on a TextMesh and activates that level's objects at scene start.
 * Levels 4 and 6 turn on only FlugTowAnimation. Levels 1 to 3, 5 and 7 to 10 turn on TowTruck
 * together with Plow_2dCamera and TowMainCam. Any other value, including the 0 that
 * PlayerPrefs.GetInt returns for a missing key, activates nothing.
 */
using UnityEngine;

public class NewManager : MonoBehaviour {

	public GameObject TowTruck;
	public GameObject FlugTruck;
	public GameObject Plow_2dCamera;
	public GameObject Flug_2dCamera;
	public GameObject TowMainCam;
	public GameObject FlugMainCam;
	public TextMesh level;
	public GameObject FlugTowAnimation;


	// Use this for initialization
	void Start () {
		level.text = PlayerPrefs.GetInt("level").ToString();
		// Each branch re-reads the key, and nothing changes it between reads, so every test sees
		// the same value.
		if (PlayerPrefs.GetInt("level") ==1)
		{
		TowTruck.SetActive(true);
		Plow_2dCamera.SetActive(true);
		TowMainCam.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("level") ==2)
		{
			TowTruck.SetActive(true);
			Plow_2dCamera.SetActive(true);
			TowMainCam.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("level") ==3)
		{
			TowTruck.SetActive(true);
			Plow_2dCamera.SetActive(true);
			TowMainCam.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("level") ==4)
		{
			FlugTowAnimation.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("level") ==5)
		{
			TowTruck.SetActive(true);
			Plow_2dCamera.SetActive(true);
			TowMainCam.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("level") ==6)
		{
			FlugTowAnimation.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("level") ==7)
		{
			TowTruck.SetActive(true);
			Plow_2dCamera.SetActive(true);
			TowMainCam.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("level") ==8)
		{
			TowTruck.SetActive(true);
			Plow_2dCamera.SetActive(true);
			TowMainCam.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("level") ==9)
		{
			TowTruck.SetActive(true);
			Plow_2dCamera.SetActive(true);
			TowMainCam.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("level") ==10)
		{
			TowTruck.SetActive(true);
			Plow_2dCamera.SetActive(true);
			TowMainCam.SetActive(true);
		}
		
	}
				
	
	// Update is called once per frame
	void Update () {
	
	}
}
