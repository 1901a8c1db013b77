using UnityEngine;

public class CameraRotation : MonoBehaviour {


		public Transform cameraTarget;
		Ray camRay;

		// Use this for initialization
		void Start () {
			
		}
		
		// Update is called once per frame
		void Update () {
		
		Debug.DrawLine(transform.position, cameraTarget.position,Color.red);

		}
	}
