using UnityEngine;

/// <summary>
/// Reparents a hook's grandparent under this object's parent when a "hook" trigger is entered.
/// </summary>
public class HookCollision : MonoBehaviour {

// Use this for initialization
void Start () {

}

// Update is called once per frame
void Update () {       
}

void OnTriggerEnter(Collider collisionTarget)
{
Debug.Log("trigger Hit object hit");
       if(collisionTarget.transform.tag == "hook" )
               {
		Debug.Log("hook hit");
		// Requires the hook to have at least two ancestors, else this throws.
		collisionTarget.transform.parent.parent=gameObject.transform.parent;
	}
}

}
