/*
 * Sets the objective strip text and plays its animation, then counts the direct children named
 * Plane. Start also resets the shared RemoveDust.Dustcounter to zero, and each frame Update
 * compares that counter with the Plane count.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckDustRemover : MonoBehaviour {

	int Levels_Wise_Dusts;
	public GameObject NextObject;
	public string ShowText;

	// Use this for initialization
	void Start () {

		GameObject.Find ("ObjectiveStrip").GetComponentInChildren<Text> ().text = ShowText;
		GameObject.Find ("ObjectiveStrip").gameObject.animation.Play ();
		RemoveDust.Dustcounter = 0;
		foreach (Transform child in transform) {
			if(child.name.Equals("Plane"))
			{
				Levels_Wise_Dusts++;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// With no Plane children the count stays zero, so this branch runs on the first frame.
		if (RemoveDust.Dustcounter >= Levels_Wise_Dusts)
						{
				if(NextObject!=null)
				{
				foreach (Transform child in transform) {
					
					child.gameObject.SetActive(false);
					
				}
				NextObject.SetActive(true);
				}
				else
				{
				
					PlayerPrefs.SetString("levelState","completed");
					PlayerPrefs.Save();
					Application.LoadLevel("GameOver");
				
				}

		   }
	}
}
