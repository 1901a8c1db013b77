/*
 * Each frame this reads the joystick and turns the larger absolute axis value, times speed, into
 * finalSpeed. It eases Time.timeScale back up to 1 and lowers moveDirection.y by 13 per second.
 * The other branches only log the joystick's vertical value, and nothing here moves the object.
 */
using UnityEngine;

public class AnimalController : MonoBehaviour {

	private float finalSpeed;
	private Vector3 velocity;
	private int hitCount;
	private float distance;
	public int chek;
	public GameObject moveJoystickObject;
	private JoyStick moveJoystick;
	public GameObject AnimalObject;
	public float speed = 5f;

	private float jumpSpeed = 10f;
	private bool canJump = true;
	public Vector3 stuff;
	private Vector3 moveDirection = Vector3.zero;
	public float radius= 5f;
	AudioSource mainAudioSource;
	RaycastHit hit;
	// Use this for initialization
	void Start () {
			moveJoystick = moveJoystickObject.GetComponent<JoyStick>();
	}
	
	void Update () {
		
		Vector2 joystickInput = new Vector2(Mathf.Abs(moveJoystick.GetPosition().x),Mathf.Abs(moveJoystick.GetPosition().y));
		// For example, input (-0.3, 0.8) with speed 5 gives finalSpeed 5 * 0.8 = 4.
		this.finalSpeed = speed *  (joystickInput.x> joystickInput.y? joystickInput.x: joystickInput.y);
		

		
		// Adding 0.03 per frame, a timeScale of 0.5 reaches 1 on the 17th frame, where 1.01 is
		// clamped back to 1.
		if(Time.timeScale < 1f){
		  Time.timeScale = Time.timeScale +  0.03f;
		
			if(Time.timeScale >1f){
				Time.timeScale = 1f;
			}
		}
		
		if(moveJoystick.GetPosition().y <0f)
		{
			Debug.Log("y"+moveJoystick.GetPosition().y);
		}
		moveDirection.y = moveDirection.y - 13* Time.deltaTime;
	
		
		if( Mathf.Abs(moveJoystick.GetPosition().y) >0f)
	{
			
			if(Mathf.Abs(moveJoystick.GetPosition().y) < 0.5f && moveDirection.y <=0f)
			{

				Debug.Log("y"+moveJoystick.GetPosition().y);
			}}
		
		// Only a vertical value of magnitude 0.5 or more is logged here, and the else-if branch
		// does nothing.
		if( Mathf.Abs(moveJoystick.GetPosition().y) >=0.5f)
		{

			Debug.Log("y"+moveJoystick.GetPosition().y);
		}

	
		
		else if(moveJoystick.GetPosition().y == 0f && moveDirection.y <=0f)
		{
		}
	
	}

}
