using UnityEngine;

/// <summary>
/// Empty component with an explicit parameterless constructor.
/// </summary>
public class HookScript : MonoBehaviour {

public HookScript() {
}

// Use this for initialization
void Start () {
}

// Update is called once per frame
void Update () {       
}

}
