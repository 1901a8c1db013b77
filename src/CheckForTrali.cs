using UnityEngine;

public class CheckForTrali : MonoBehaviour {

	public CraneObjective craneObjective;
	public Transform rayOrigin;
	public GameObject destPipes;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Casts straight down from rayOrigin along the object's negative up axis; only hits within
		// 10 units count.
		Debug.DrawRay(rayOrigin.position, -transform.up,Color.red);
		Ray ray = new Ray(rayOrigin.position, -transform.up);
		RaycastHit hit;
		if(Physics.Raycast(ray,out hit,10f))
		{
			// return ray true if ray touches something
			Debug.Log("Ray hitting:"+hit.collider.name);
			if(hit.collider.tag=="trali")
			{
				destPipes.SetActive(true);
				craneObjective.ObjectiveCompleted();
				// Disabling this object stops Update, so the objective is reported once.
				this.gameObject.SetActive(false);
			}
		}
	}
}
