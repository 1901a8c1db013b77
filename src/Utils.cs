/*
 * Scales layout values authored for a 960×640 reference screen to the current screen, and also
 * checks the Escape key and network reachability. getX/percX and getY/percY map reference pixels
 * proportionally to screen pixels. The multi-res helpers scale x values by the current aspect
 * ratio divided by 3:2.
 */
using UnityEngine;

public class Utils  {

	
	
	public static float getX(float valX){
	
		// For example, valX 480 is 50 percent, so a 1280-pixel-wide screen gives 640.
		float percentageX = (valX/960)*100;
		return ((percentageX * Screen.width)/100);
	}
	
	public static float getY(float valY){
	
		float percentageY = (valY/640)*100;
		return ((percentageY * Screen.height)/100);
	}
	
	/// <summary>
	/// This is an instance method, unlike the other members.
	/// </summary>
	public  bool isBackKeyPressed()
	{
		return Input.GetKeyDown(KeyCode.Escape);
		
	}
	
	public static float percX(float valX){
		
		float percentageX = (valX/960)*100;
		return ((percentageX * Screen.width)/100);
	}
	
	public static float percY(float valY){
		
		float percentageY = (valY/640)*100;
		return ((percentageY * Screen.height)/100);
	}
	
	public static Vector3 getVector3(Vector3 vect){
		// On 1920×1080 the factor is 640/960 × 1920/1080 ≈ 1.185, so x = 3 becomes about 3.56. On
		// a 3:2 screen the factor is 1.
		vect.x	=vect.x * 640f/960f * Screen.width/Screen.height;
		return vect;
	}
	
	
	public static void makeMultiresObject(Transform obj){
		
		float x=obj.localScale.x;
		
		// Only the x scale and x position are adjusted.
		float multiresScale = x * 640f/960f * Screen.width/Screen.height;
		obj.localScale=new Vector3(multiresScale,obj.localScale.y,obj.localScale.z);
		
		float pos=obj.localPosition.x*640f/960f* Screen.width/Screen.height;
		obj.localPosition=new Vector3(pos,obj.localPosition.y,obj.localPosition.z);
		
	}
	
	public static float getMultiObjectX(Transform obj){
		
		return obj.localScale.x * 640f/960f * Screen.width/Screen.height;
		
	}
	public static float getMultiObjectY(Transform obj){
		
		// This uses 960/640 rather than 640/960, so it does not match the x helpers.
		return obj.localScale.y * 960f/640f * Screen.width/Screen.height;
		
	}
	
	public static float getMultiObjPosX(float x){
		
		return x * 640f/960f * Screen.width/Screen.height;
		
	}
	
	public static bool isInternetConnected()
	{
		// Either reachability mode counts as connected. This shows only that a network route
		// exists, not that a host responds.
		return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork;
		
	}
	
}
