using UnityEngine;

/// <summary>
/// The steering wheel on the "Steering" object; the scripts switch it on and off.
/// </summary>
public class Rotation : MonoBehaviour {
}
