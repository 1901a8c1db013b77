/*
 * Turns slider and joystick positions into TruckAnimator.AnimateArms calls every frame. The
 * slider's vertical offset drives arm index 0, the joystick's vertical axis drives buttonIndex
 * (set to 1 in Start), and its horizontal axis drives index 2. Every input, zero included, is
 * scaled by speedOffset before it reaches the animator, so a centred control sends speed zero and
 * stops that part. The target animator starts as the digger's and can be switched with
 * SelectDigger or setCrane.
 */
using UnityEngine;

public class RotationControlScript : MonoBehaviour {
	
	
	public GameObject digger, lifter;
	private TruckAnimator TruckAnimatorObj;
	private int buttonIndex;
	public JoyStick joyStick;
	public Transform slider;
	/// <summary>
	/// Nothing in this class writes this field, so Start picks the digger's animator.
	/// </summary>
	private bool diggerSelected = true;
	// Use this for initialization
	public float speedOffset = 0.000001f;
	void Start () {
		if(diggerSelected == true)
		{
			TruckAnimatorObj = digger.GetComponent<TruckAnimator>();
		}
		else
		{
			TruckAnimatorObj = lifter.GetComponent<TruckAnimator>();
		}
		buttonIndex = 1;
	}
	// Update is called once per frame
	void Update () {
		
		// Slider position is read in local units, and its sign chooses the branch.
		if(slider.localPosition.y < 0)
		{
			joystickStateDownCrane1Part1(0, (slider.localPosition.y));
		}
		else if(slider.localPosition.y > 0)
		{
			joystickStateUpCrane1Part1(0, slider.localPosition.y);
		}
		else
		{
			joystickStateZeroCrane1Part1(0 , slider.localPosition.y);
		}
		
		//New pointer style movements
		if(joyStick.GetPosition().y < 0)
		{
			joystickStateDownCrane1Part1(buttonIndex, (joyStick.GetPosition().y));
		}
		else if(joyStick.GetPosition().y > 0)
		{
			joystickStateUpCrane1Part1(buttonIndex, joyStick.GetPosition().y);
		}
		else
		{
			joystickStateZeroCrane1Part1(buttonIndex , joyStick.GetPosition().y);
		}
		
		if(joyStick.GetPosition().x < 0)
		{
			joystickStateDownCrane1Part1(2, (joyStick.GetPosition().x));
		}
		else if(joyStick.GetPosition().x > 0)
		{
			joystickStateUpCrane1Part1(2, joyStick.GetPosition().x);
		}
		else
		{
			joystickStateZeroCrane1Part1(2 , joyStick.GetPosition().x);
		}
		
	}
	public void SelectDigger(bool shouldSelect)
	{
		if(shouldSelect)
		{
			Debug.Log("selecting digger");
			TruckAnimatorObj = digger.GetComponent<TruckAnimator>();
		}
		else
		{
			Debug.Log("selecting lifter");
			TruckAnimatorObj = lifter.GetComponent<TruckAnimator>();
		}
	}
	/// <summary>
	/// A null crane throws while logging.
	/// </summary>
	public void setCrane(TruckAnimator crane)
	{
		Debug.Log("Setting Crane instance id:" +crane.GetInstanceID());
		this.TruckAnimatorObj = crane;
	}
	/// <summary>
	/// The three joystickState methods forward identically; the sign of the speed sets the
	/// direction, and each one skips when no animator is set.
	/// </summary>
	public void joystickStateZeroCrane1Part1(int index, float speed)
	{
		if(TruckAnimatorObj!=null)
		{
			TruckAnimatorObj.AnimateArms(index,speed*speedOffset);
		}
	}
	public void joystickStateUpCrane1Part1(int index, float speed)
	{
		if(TruckAnimatorObj!=null)
		{
			TruckAnimatorObj.AnimateArms(index,speed*speedOffset);
		}
	}

	public void joystickStateDownCrane1Part1(int index, float speed)
	{
		if(TruckAnimatorObj!=null)
		{
			TruckAnimatorObj.AnimateArms(index,speed*speedOffset);
		}
	}
}
