/*
 * Loads mud into a crane bucket and unloads it onto a trali-tagged target, reporting each unload
 * to CraneObjective. Each frame, Update reads the bucket's and the parent arm's clip times; a time
 * lower than in the previous frame means that clip is playing backwards. While the bucket
 * reverses, a ray cast backwards from it either picks up a MudMud object, hiding it and showing
 * the Mud_small child, or, with mud loaded, hides that child and completes the objective.
 * OnTriggerEnter gives a second pickup path, gated on the arm reversing and the bucket clip being
 * past 0.2 seconds.
 */
using UnityEngine;

public class CraneBucket : MonoBehaviour {
	/// <summary>
	/// The Mud_small child found in Start; it is shown while isMudLoaded is true.
	/// </summary>
	private GameObject mudObjectBucket;
	private bool armReversing, bucketReversing;
	public GameObject mud1,mud2,mud3,mud4,mud5;
	public CraneObjective craneObjective;
	private RaycastHit hit;
	private Ray myRay;
	private bool isMudLoaded;
	// Use this for initialization
	void Start () {
		mudObjectBucket = transform.FindChild("Mud_small").gameObject;
		for (int i = 0; i < arrMudBool.Length; i++) {
			arrMudBool[i] = false;
		}
		isMudTrue1 = false;
		isMudTrue2 = false;
	}
	private bool isMudTrue1 = false;
	private bool isMudTrue2 = false;
	private float armTime;
	/// <summary>
	/// Each pickup sets the first false slot; after five pickups no slot is left, so further
	/// pickups set none.
	/// </summary>
	bool[] arrMudBool = new bool[5]; 
	private bool bucketInPosition;
	private float bucketTime;
	// Update is called once per frame
	void Update () {

		// Time falling since last frame means the parent arm's clip is playing backwards; the old
		// armTime must be compared before it is overwritten on the next line.
		armReversing = armTime > this.transform.parent.animation[this.transform.parent.animation.clip.name].time;
		armTime = this.transform.parent.animation[this.transform.parent.animation.clip.name].time;
		// Only OnTriggerEnter reads this flag; e.g. a clip time of 0.3 counts as in position and
		// 0.1 does not.
		bucketInPosition = this.transform.animation[this.transform.animation.clip.name].time > 0.2;
		
		bucketReversing = bucketTime > this.transform.animation[this.transform.animation.clip.name].time;
		bucketTime = this.transform.animation[this.transform.animation.clip.name].time; 
		// The raycast pickup only needs the bucket to reverse, unlike the trigger path, which also
		// checks the arm and the 0.2 threshold.
		if(bucketReversing)
		{
			var forward = transform.TransformDirection(Vector3.forward);
			if(Physics.Raycast(transform.position, -forward, out hit)){
				
				 Debug.DrawLine (transform.position, hit.point, Color.red  );
				Debug.Log("hit object:" + hit.collider.name);
				if(hit.collider.tag=="MudMud")
				{
					Debug.Log("Mud Collided =============================================================== 11 " + armReversing + " " + bucketInPosition +" "+ isMudLoaded);

					if(isMudLoaded == false)
					{
						
						hit.collider.gameObject.SetActive(false);
								
								mudObjectBucket.SetActive(true);
									isMudLoaded = true;
								for (int i = 0; i < arrMudBool.Length; i++) {
									if(arrMudBool[i] == false)
									{
										arrMudBool[i] = true;
										break;
									}
								}
					}

				}
				if(hit.collider.gameObject.tag=="trali" && isMudLoaded)
				{
					Debug.Log("Mud Unloaded");
					
					mudObjectBucket.SetActive(false);
					// Reset here is overwritten by the next Update's recomputation; an empty bucket
					// does not unload again.
					this.bucketReversing = false;
					isMudLoaded = false;
					craneObjective.ObjectiveCompleted();
					isMudTrue1 = false;
					isMudTrue2 = false;
					
				}
			}
		}



	}

	void OnTriggerEnter(Collider other)
	{
		Debug.Log("OnTrigger crane bucket");

		if(other.collider.tag=="MudMud")
		{
			Debug.Log("Mud Collided =============================================================== 11 " + armReversing + " " + bucketInPosition +" "+ isMudLoaded);

			// Both pickup paths require isMudLoaded to be false, so the bucket holds at most one
			// load until it unloads onto a trali.
			if((armReversing==true && bucketInPosition == true) && isMudLoaded == false)
			{
				
				other.collider.gameObject.SetActive(false);
						
						mudObjectBucket.SetActive(true);
							isMudLoaded = true;
						for (int i = 0; i < arrMudBool.Length; i++) {
							if(arrMudBool[i] == false)
							{
								arrMudBool[i] = true;
								break;
							}
						}
			}

		}
	}
}
