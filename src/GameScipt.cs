using UnityEngine;

/// <summary>
/// Accelrate and Break are empty, so buttons wired to them do nothing.
/// </summary>
public class GameScipt : MonoBehaviour {

public VehicleControl driveScript;


public void Accelrate()
{
}




public void Break()
{
}




}
