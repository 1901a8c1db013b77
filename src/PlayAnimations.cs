/*
 * On start, activates Next_AnimationObjective. Only when that is set does it enable the renderer
 * of RenderingObject and of each direct child.
 */
using UnityEngine;

public class PlayAnimations : MonoBehaviour {
	public GameObject Next_AnimationObjective;
	public GameObject RenderingObject;
	// Use this for initialization
	void Start () {
		
		if (Next_AnimationObjective != null) {
						Next_AnimationObjective.SetActive (true);
			if(RenderingObject != null) {
				RenderingObject.renderer.enabled =true;
				foreach (Transform child in RenderingObject.transform) {
					child.renderer.enabled = true;
				
				}
				
			}
		}

	}
	
}
