using UnityEngine;

using UnityEngine.UI;

/// <summary>
/// Shows the current level's objective on a text strip and, after an objective completes, swaps in
/// help for the next one.
/// </summary>
public class ObjectiveStrip : MonoBehaviour {
	public TextMesh textMesh;
	public GameObject iceHelp;
	public GameObject craneHelp;
	
	bool helpShown;
	GameObject helpObject;
	// Use this for initialization
	void Start ()
	{
		//Sets the text of objctive according to level
		int level = PlayerPrefs.GetInt ("level");
		
		// Levels outside 1 to 14 keep whatever text the mesh already has. Levels 11 to 14 share
		// one generic prompt.
		switch (level) {
		case 1:
			textMesh.text = "Objective: Tow Car at Destination";
			break;
		case 2:
			textMesh.text = "Objective: Tow Bus at Destination";
			break;
		case 3:
			textMesh.text = "Objective: Refuel the vehicle";
			break;
		case 4:
			textMesh.text = "Objective: Tow Aeroplane at Destination";
			break;
		case 5:
			textMesh.text = "Objective: Tow Bus at Destination"; 
			break;
		case 6:
			textMesh.text = "Objective: Tow Aeroplane at Destination"; 
			break;
		case 7:
			textMesh.text = "Objective: Tow Bus at Destination"; 
			break;
		case 8:
			textMesh.text = "Objective:  Tow Car at Destination";  
			break;
		case 9:
			textMesh.text = "Objective: Tow Jeep at Destination"; 
			break;
		case 10:
			textMesh.text = "Objective: Tow Bus at Destination"; 
			break;
		case 11:
			textMesh.text = "Go to Highlighted point";
			break;
		case 12:
			textMesh.text = "Go to Highlighted point";
			break;
		case 13:
			textMesh.text = "Go to Highlighted point";
			break;
		case 14:
			textMesh.text = "Go to Highlighted point";
			break;
		}
	}
	
	/// <summary>
	/// The event is static, so this subscription is paired with the unsubscribe in OnDisable to
	/// stop a disabled strip from reacting.
	/// </summary>
	void OnEnable ()
	{
		//when event Objective_Complete was fired then call showObjectiveComplete
		LevelObject.Objective_Complete += showObjectiveComplete;	
	}
	
	
	void Update() {
	}
	
	void showObjectiveComplete (GameObject objective) {
		LevelObject levelObject = objective.GetComponent<LevelObject> ();
		// The last objective only updates the text and plays no strip animation.
		if (!levelObject.isLastObjective) {
			animation.Play ();
		}
		textMesh.text = levelObject.ObjectiveText;

		Debug.Log ("showing objecitve completed strip:::" + levelObject.ObjectiveText + " objective name:" + levelObject.GetType ().Name);
		// Types are matched by class name strings, so renaming a LevelObject subclass silently
		// stops its help.
		if (levelObject.GetType ().Name == "PickPointObjective") {
			Debug.Log ("showing objecitve help PickPointObjective");
			PickPointObjective pickLevelObject = objective.GetComponent<PickPointObjective> ();
			// Help is only queued when the next objective is a CraneObjective. It is acted on
			// later, in stipHidden.
			if (pickLevelObject.next != null) {
				if (pickLevelObject.next.GetComponent<LevelObject> ().GetType ().Name == "CraneObjective") {
					Debug.Log ("showing objecitve help for next obective RemoveIceObjective");
					helpObject = craneHelp;
					helpShown = true;
				}
			}
		} 
		if (levelObject.GetType ().Name == "RemoveIceObjective") {
			Debug.Log("showing objecitve help RemoveIceObjective");
		}
		if (levelObject.GetType ().Name == "CraneObjective") {
			Debug.Log("showing objecitve help CraneObjective");
		}
	}
	
	void OnDisable () {
		LevelObject.Objective_Complete -= showObjectiveComplete;
		animation.Stop ();
	}
	
	/// <summary>
	/// Public so it can be called from outside when the strip has finished hiding.
	/// </summary>
	public void stipHidden() {
		Debug.Log ("Objective strip hidden now show help if needed");
		//whenever a objectrive is completed the objecitve strip is called here the help based on the curretnt objective is shown on the complettion
		//of the objective self set so we will get it fo the next one we just need to show the corrensponding help
		if (helpShown) { 
			// This runs only once per queued help, because helpShown is cleared below.
			iceHelp.SetActive(false);
			helpObject.SetActive(true);
			helpShown = false;
		}   
	}
}
