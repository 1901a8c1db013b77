/*
 * This holds two private methods that activate the oil truck and the car truck objects.
 * PlayAnimation only waits two seconds.
 */
using UnityEngine;
using System.Collections;

public class BroadCast : MonoBehaviour {

	public GameObject OilTruck;
	public GameObject CarTruck;
	
	private void	PlayOilAnimation () {
		OilTruck.SetActive (true);
		}
	
	private void PlayCarTruckAnimation(){
		CarTruck.SetActive (true);
	}
	IEnumerator PlayAnimation()
	{
		yield return new WaitForSeconds(2);
	}
	
}
