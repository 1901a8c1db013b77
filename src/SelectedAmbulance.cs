/*
 * When the scene starts, this shows only the ambulance stored under CurntIndx in PlayerPrefs and
 * moves it to a start point chosen by the stored level.
 */
using UnityEngine;

public class SelectedAmbulance : MonoBehaviour {

	public GameObject[] Ambulances;
	public GameObject[] AmbulancePositions;

	void Start () {
				// Every ambulance is switched off one by one, while the selected one is switched
				// back on and moved on each pass, so after the loop it is the only one active.
				foreach (GameObject go in Ambulances) {
						go.SetActive (false);
						Ambulances [PlayerPrefs.GetInt ("CurntIndx")].SetActive (true);
							// Levels 2 to 6 use AmbulancePositions[0] to [4] in order, levels 7
							// and 8 reuse [0] and [1], and any other level leaves the ambulance
							// where it stands in the scene.
							if (PlayerPrefs.GetInt ("level") == 2) {
								Ambulances [PlayerPrefs.GetInt("CurntIndx")].gameObject.transform.position = AmbulancePositions [0].transform.position;

						}  else if (PlayerPrefs.GetInt ("level") == 3) {
							Ambulances [PlayerPrefs.GetInt("CurntIndx")].gameObject.transform.position = AmbulancePositions [1].transform.position;
						}  else if (PlayerPrefs.GetInt ("level") == 4) {

							Ambulances [PlayerPrefs.GetInt("CurntIndx")].gameObject.transform.position = AmbulancePositions [2].transform.position;
						}  else if (PlayerPrefs.GetInt ("level") == 5) {
							Ambulances [PlayerPrefs.GetInt("CurntIndx")].gameObject.transform.position = AmbulancePositions [3].transform.position;
						}  else if (PlayerPrefs.GetInt ("level") == 6) {
							Ambulances [PlayerPrefs.GetInt("CurntIndx")].gameObject.transform.position = AmbulancePositions [4].transform.position;

						}  else if (PlayerPrefs.GetInt ("level") == 7) {
							Ambulances [PlayerPrefs.GetInt("CurntIndx")].gameObject.transform.position = AmbulancePositions [0].transform.position;

						}  else if (PlayerPrefs.GetInt ("level") == 8) { 
						Ambulances [PlayerPrefs.GetInt("CurntIndx")].gameObject.transform.position = AmbulancePositions [1].transform.position;
				
					}
				}
		}
}
