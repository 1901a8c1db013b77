/*
 * Drives the crane parts listed in objects. Start freezes each part's clip at speed zero.
 * AnimateArms then either rotates index 2 directly, chosen by this object's name, or sets the
 * chosen part's clip speed after clamping its time to 0–1.
 */
using UnityEngine;

public class TruckAnimator : MonoBehaviour {
		
	public Transform[] objects;
	public float horizRotate = 0;
	// Use this for initialization
	void Start () {
		for(int i=0;i<objects.Length;i++)
		{
			objects[i].animation[objects[i].animation.clip.name].speed=0f;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void AnimateArms(int index,float speed)
	{
		if(index == 2 && this.gameObject.name == "digerCrane 1")
		{

			horizRotate += speed;
			// horizRotate accumulates across calls; e.g. 50 plus a speed of 10 gives 60, which is
			// clamped to 55.
			horizRotate = Mathf.Clamp (horizRotate, -55, 55);
			
				objects[index].transform.localRotation = Quaternion.Euler (0, horizRotate, 0);
		}
		else if(index == 2 && this.gameObject.name == "lifterCraneClone")
		{
			// The lifter turns at a sixth of the given speed, within 50 to 144 degrees on the X
			// axis.
			horizRotate += speed/6;
			horizRotate = Mathf.Clamp (horizRotate, 50, 144);
			objects[index].transform.localRotation = Quaternion.Euler (horizRotate, 95, 86);
		}
		else
		{
			objects[index].animation[objects[index].animation.clip.name].time = Mathf.Clamp (objects[index].animation[objects[index].animation.clip.name].time, 0, 1.0F);
			
				objects[index].animation[objects[index].animation.clip.name].speed = speed;
		}
	}
	public void OnAnimationCompleteEvent()
	{
	}
}
