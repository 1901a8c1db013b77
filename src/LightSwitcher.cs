/*
 * Turns a set of light objects on at night and off otherwise, following the shared Environment
 * state. Start switches them all off and then applies the current state. While enabled,
 * changeLightState is subscribed to Environment's change event.
 */
using UnityEngine;

public class LightSwitcher : MonoBehaviour {

	public GameObject[] LightsToTurnOn;
	// Use this for initialization
	void Start () 
	{
		for(int i = 0; i < LightsToTurnOn.Length; i++)
		{
			LightsToTurnOn[i].SetActive(false);
		}

		changeLightState(Environment.CurrentEnvironment);
	}

	void OnEnable()
	{
		Environment.EnvironmentStateChangeEvent += changeLightState;
	}
	// Update is called once per frame
	void Update () 
	{	
	
	}

	void changeLightState(Environment.EnvironmentStates state)
	{
		Debug.Log("Current Env: " + Environment.CurrentEnvironment);
		// Only night and nightFoggy count, and they are read from Environment.CurrentEnvironment
		// rather than from the state argument.
		if(Environment.CurrentEnvironment == Environment.EnvironmentStates.night ||
		   Environment.CurrentEnvironment == Environment.EnvironmentStates.nightFoggy)
		{
			for(int i = 0; i < LightsToTurnOn.Length; i++)
			{
				LightsToTurnOn[i].SetActive(true);
			}
		}
		else
		{
			for(int i = 0; i < LightsToTurnOn.Length; i++)
			{
				LightsToTurnOn[i].SetActive(false);
			}
		}
	}

	void OnDisable()
	{
		Environment.EnvironmentStateChangeEvent -= changeLightState;
	}
}
