using UnityEngine;

/// <summary>
/// The weather and time of day of each level; a change is announced to the lights.
/// </summary>
public class Environment : MonoBehaviour {

	public enum EnvironmentStates { day, foggy, night, nightFoggy }
	public static EnvironmentStates CurrentEnvironment;
	public static event System.Action<EnvironmentStates> EnvoirnmentStateChangeEvent;
	public EnvironmentStates[] levelEnvironments;

	public void SetEnvoinmentAccordingToLevel()
	{
		CurrentEnvironment = levelEnvironments[PlayerPrefs.GetInt("level")];
		if (EnvoirnmentStateChangeEvent != null)
		{
			EnvoirnmentStateChangeEvent (CurrentEnvironment);
		}
	}
}
