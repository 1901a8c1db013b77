/*
 * Turns a crane from a joystick's local position. A vertical offset beyond ±0.3 tilts CraneArm one
 * degree per frame about x, and a horizontal offset beyond ±0.3 spins MainCrane about y. The
 * rotate and Baserotate flags skip the first frame an axis leaves the dead zone and reset when it
 * returns.
 */
using UnityEngine;

public class MoveJoy : MonoBehaviour 
{
	public GameObject moveJoystickObject;
	JoyStick moveJoystick;

	public GameObject CraneArm;
	public GameObject MainCrane;

	private RaycastHit hit;
	private  bool rotate = false ; 
	private bool Baserotate =false ;

	// Use this for initialization
	void Start () 
	{
		moveJoystick = moveJoystickObject.GetComponent<JoyStick>();
	}

	// Update is called once per frame
	void Update () 
	{


		if(moveJoystick.transform.localPosition.y > 0.3f)
		{

			if(rotate)
			{
				// localRotation.x is a quaternion component, not degrees. For a pure x rotation,
				// ±0.9 is about ±128 degrees.
				if (this.CraneArm.transform.localRotation.x > -0.9f) 
				{
					this.CraneArm.transform.Rotate(-1, 0, 0);
					Debug.Log("upside");
				}
				
			}
			
			rotate = true ;
			
		}
		else if(moveJoystick.transform.localPosition.y < -0.3f)
		{

			if(rotate)
			{
				if (this.CraneArm.transform.localRotation.x < 0.9f) 
				{
					
					this.CraneArm.transform.Rotate(1, 0, 0);
					Debug.Log("down");
				}
			}

			rotate = true ;
			
		}
		else
		{

			rotate = false ;

		}



		if(moveJoystick.transform.localPosition.x > 0.3f)
		{
			if(Baserotate)
			{
				
				this.MainCrane.transform.Rotate(0f,-1,0f);
				
			}
			
			Baserotate = true ;
			
		}
		else if(moveJoystick.transform.localPosition.x < -0.3f)
		{
			if(Baserotate)
			{
				
				this.MainCrane.transform.Rotate(0f,1,0f);
				
			}
			
			Baserotate = true ;
			
		}
		else 
		{
			
			Baserotate = false ;
			
		}

	}
}
