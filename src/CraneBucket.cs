using UnityEngine;

/// <summary>
/// Loads mud into the bucket when the arm swings back, and unloads it over the trailer to report an
/// objective.
/// </summary>
public class CraneBucket : MonoBehaviour {
	private GameObject mudObjectBucket;
	private bool arm1enable, arm2enable;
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
	private float arm2Time;
	bool[] arrMudBool = new bool[5]; 
	private bool arm1pos;
	private float arm1Time;
	// Update is called once per frame
	void Update () {

		// Time falling since last frame means the parent arm's clip is playing backwards; the old
		// arm2Time must be compared before it is overwritten on the next line.
		arm1enable = arm2Time > this.transform.parent.animation[this.transform.parent.animation.clip.name].time;
		arm2Time = this.transform.parent.animation[this.transform.parent.animation.clip.name].time;
		// True once the bucket's own clip is past 0.2 seconds.
		arm1pos = this.transform.animation[this.transform.animation.clip.name].time > 0.2;
		
		// Same reverse-playback test for the bucket's clip; the order of comparison and store
		// matters as above.
		arm2enable = arm1Time > this.transform.animation[this.transform.animation.clip.name].time;
		arm1Time = this.transform.animation[this.transform.animation.clip.name].time; 
		if(arm2enable)
		{
			var dwnDir = transform.TransformDirection(Vector3.forward);
			if(Physics.Raycast(transform.position, -dwnDir, out hit)){
				
				 Debug.DrawLine (transform.position, hit.point, Color.red  );
				Debug.Log("hit object:" + hit.collider.name);
				if(hit.collider.tag=="MudMud")
				{
					Debug.Log("Mud Collided =============================================================== 11 " + arm1enable + " " + arm1pos +" "+ isMudLoaded);

					// Only one load at a time; a second mud hit while full is ignored.
					if(isMudLoaded == false)
					{
						
						hit.collider.gameObject.SetActive(false);
								
								mudObjectBucket.SetActive(true);
									isMudLoaded = true;
								// Marks the first free slot of five; once all five are true
								// nothing more is recorded.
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
					this.arm2enable = false;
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
			Debug.Log("Mud Collided =============================================================== 11 " + arm1enable + " " + arm1pos +" "+ isMudLoaded);

			// Pickup by trigger needs the parent arm reversing, the bucket past 0.2 seconds and an
			// empty bucket.
			if((arm1enable==true && arm1pos == true) && isMudLoaded == false)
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
