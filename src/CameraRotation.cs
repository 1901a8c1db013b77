using UnityEngine;

public class CameraRotation : MonoBehaviour {


		public Transform cameraTarget;
		Ray camRay;

		// Use this for initialization
		void Start () {
			
		}
		
		// Update is called once per frame
		void Update () {
		
		Vector3 dir = cameraTarget.position - transform.position;
		float distance = dir.magnitude;
		// The end point is a unit direction used as a world position, so the line is drawn toward
		// near the origin rather than toward the target.
		Debug.DrawLine(transform.position, dir / distance,Color.red);

		}
	}
