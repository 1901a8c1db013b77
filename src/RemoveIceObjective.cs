using UnityEngine;

public class RemoveIceObjective : LevelObject {
	public int NumberOFBlockToRemove; 
	public GameObject next; //next Level Object as tons of Levels objective have a order
	public string blockTagToRemove = "block";
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	//function when traiger enterd object of tag block are removed and number of block is decreased once reated 0 next area is activated that is next object
	void OnTriggerEnter(Collider collidedObject)
	{
		Debug.Log ("RemoveIceObjective OnTriggerEnter() Called");
		// The count never drops below zero. Other colliders skip removal and fall through to the
		// completion check.
		if (NumberOFBlockToRemove > 0 && collidedObject.tag == blockTagToRemove) {
			NumberOFBlockToRemove--;
			Destroy (collidedObject.gameObject);
		}
		
		
		// If the count is set to zero in the inspector, the first entry of any collider completes
		// the objective. Disabling the collider below keeps completion to once.
		if (NumberOFBlockToRemove == 0) {
			Debug.Log ("RemoveIceObjective --> calling base.ObjectiveCompleted()");
			if (next != null) {
				next.SetActive (true);
			}
			gameObject.GetComponent<BoxCollider>().enabled = false;
			GameObject cube  = gameObject.transform.GetChild(0).gameObject;
			for(int i= 0;i<cube.transform.childCount;i++){
				Debug.Log("child name:"+cube.name);
				cube.transform.GetChild(i).gameObject.SetActive(false);
			}
			ObjectiveCompleted();
		}
	}
}
