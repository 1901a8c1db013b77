/*
 * Chooses at scene start between the main menu canvas and camera and the truck selection view.
 * Selection shows when LevelSelectionScript.BackToTruckSelectionCheck equals 1.
 */
using UnityEngine;

public class MainManager : MonoBehaviour {

	public GameObject MainMenuCanvas;
	public GameObject MainCam ;
	public GameObject TruckSelection;
	// Use this for initialization
	void Start () {

		if(LevelSelectionScript.BackToTruckSelectionCheck == 1)
		{
			MainMenuCanvas.SetActive (false);
			MainCam.SetActive(false);
			TruckSelection.SetActive(true);

		}else{
			MainMenuCanvas.SetActive (true);
			MainCam.SetActive(true);
			TruckSelection.SetActive(false);
		}
	}
}
