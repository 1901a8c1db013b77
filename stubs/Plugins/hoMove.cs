// Stand-in of the waypoint mover (not that package): moves its object along its forward axis at
// its speed, without waypoints, until paused.
using UnityEngine;

public class hoMove : MonoBehaviour {

	public float speed = 5f;
	bool paused;

	void Update () {
		if (!paused)
			transform.position += transform.forward * speed * Time.deltaTime;
	}

	public void Pause () {
		paused = true;
	}

	public void Resume () {
		paused = false;
	}
}
