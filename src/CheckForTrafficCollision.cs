/*
 * Each frame this casts a ray 10 units forward and stores whether it hit a collider in rayHitting,
 * with the details in hit.
 */
using UnityEngine;

public class CheckForTrafficCollision : MonoBehaviour {

	private Ray checkAhead;
	public RaycastHit hit;
	public bool rayHitting;
	public Vector3 offset = Vector3.zero;

	// Use this for initialization
	void Start () {
		checkAhead = new Ray (transform.position, transform.forward);
	}
	
	// Update is called once per frame
	void Update () {
		// The origin and direction are refreshed every frame so the ray follows the object. The
		// offset is added in world space and does not turn with the object.
		checkAhead.origin = transform.position + offset;
		checkAhead.direction = transform.forward;
		Debug.DrawRay (checkAhead.origin, checkAhead.direction, Color.blue);
		if (Physics.Raycast (checkAhead, out hit, 10f)) {
			rayHitting = true;
			Debug.Log ("Ray Hit With Collider Named: " + hit.collider.name);
		} else {
			rayHitting = false;
		}
	}
}
