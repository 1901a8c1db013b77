using UnityEngine;

public class destroy : MonoBehaviour {
	
	public destroy () {
	
	}
	public void Main () {
			
	}
	// Use this for initialization
	public void Start () {
		
			
		// The object removes itself 7 seconds after Start.
		Destroy (this.gameObject,7);
		
		}

	// Update is called once per frame
	public void Update () {
	
	}
}
