using UnityEngine;

/// <summary>
/// Accelrate and Break drive the vehicle forward or back through driveScript.hudSpeed.
/// </summary>
public class GameScipt : MonoBehaviour {

public VehicleControl driveScript;


public void Accelrate()
{
	driveScript.hudSpeed = 1;
}




public void Break()
{
	driveScript.hudSpeed = -1;
}




}
