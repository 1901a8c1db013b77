using UnityEngine;

/// <summary>
/// The weather and time of day of each level; a change is announced to the lights.
/// </summary>
public class Environment : MonoBehaviour {

	public enum EnvironmentStates { day, foggy, night, nightFoggy }
	public static EnvironmentStates CurrentEnvironment;
	public static event System.Action<EnvironmentStates> EnvironmentStateChangeEvent;
	public EnvironmentStates[] levelEnvironments;

	public void SetEnvironmentAccordingToLevel()
	{
		CurrentEnvironment = levelEnvironments[PlayerPrefs.GetInt("level")];
		if (EnvironmentStateChangeEvent != null)
		{
			EnvironmentStateChangeEvent (CurrentEnvironment);
		}
	}
}
