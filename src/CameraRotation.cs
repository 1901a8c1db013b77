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
		Debug.DrawLine(transform.position, cameraTarget.position,Color.red);

		}
	}
