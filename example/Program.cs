/*
 * Sets the saved "level" and "CurntIndx" values, then builds the level from objects made by Make
 * and sized by Box: the ground, a tow truck with four wheels and an inactive car, a trigger
 * parking spot with its objective, and the HUD and named objects. It runs one frame, presses
 * accelerate, steps frames until WheelRayCast.ParkingDone, releases, then steps until the GameOver
 * level is loaded, and otherwise exits with code 1.
 */
using UnityEngine;
using UnityEngine.UI;

// The host's part: builds one tow level (level 1) in code from the game's scripts, as a scene
// would hold them, and runs the frames until the level ends.
public static class Program {

	static GameObject Make (string name, Vector3 position, params System.Type[] components) {
		GameObject go = new GameObject (name, components);
		go.transform.position = position;
		return go;
	}

	static BoxCollider Box (GameObject go, Vector3 size) {
		BoxCollider box = go.AddComponent<BoxCollider> ();
		box.size = size;
		return box;
	}

	public static void Main () {
		// What the selection screens saved.
		PlayerPrefs.SetInt ("level", 1);
		PlayerPrefs.SetInt ("CurntIndx", 0);

		// The ground's top face lies at y = 0 (centre -0.5, height 1); the Plane box spans y 0 to
		// 0.1 at z = 30, inside the parking spot.
		Box (Make ("Ground", new Vector3 (0, -0.5f, 0)), new Vector3 (200, 1, 200));
		Box (Make ("Plane", new Vector3 (0, 0.05f, 30)), new Vector3 (4, 0.1f, 6));

		// The tow truck, with its four wheels and the car it tows.
		GameObject vehicles = Make ("Vehicles", Vector3.zero);
		GameObject truck = Make ("TowTruck", new Vector3 (0, 1, -10), typeof(Rigidbody), typeof(VehicleControl), typeof(AudioSource), typeof(HingeJoint));
		truck.tag = "crane";
		truck.transform.parent = vehicles.transform;
		Box (truck, new Vector3 (2, 1, 4));
		// Offsets are added to the truck's world position before parenting, and the parent setter
		// keeps world position, so the first wheel stays at (-1, 0.4, -8.5).
		foreach (Vector3 p in new[] { new Vector3 (-1, -0.6f, 1.5f), new Vector3 (1, -0.6f, 1.5f), new Vector3 (-1, -0.6f, -1.5f), new Vector3 (1, -0.6f, -1.5f) })
			Make ("Wheel", truck.transform.position + p, typeof(WheelRayCast)).transform.parent = truck.transform;
		GameObject car = Make ("Car", new Vector3 (0, 1, -14), typeof(Rigidbody));
		car.tag = "Car";
		Box (car, new Vector3 (2, 1, 3));
		car.transform.parent = truck.transform;
		// Inactive, so GameObject.Find and the tag searches skip it until something activates it.
		car.SetActive (false);
		TowObject tow = truck.AddComponent<TowObject> ();
		tow.car = car;
		tow.car_rigid = car.GetComponent<Rigidbody> ();
		Accelrate accelerate = Make ("AccelerateButton", Vector3.zero).AddComponent<Accelrate> ();
		accelerate.Ambulances = vehicles;

		// The parking spot and its objective.
		GameObject pickPoint = Make ("PickPoint", new Vector3 (0, 1, 27));
		// The trigger spans x -4 to 4, y -1 to 3 and z 19 to 35, so the truck's centre starts 29
		// units short of its near edge.
		Box (pickPoint, new Vector3 (8, 4, 16)).isTrigger = true;
		GameObject cubes = Make ("Cubes", pickPoint.transform.position);
		cubes.transform.parent = pickPoint.transform;
		Make ("Marker", pickPoint.transform.position).transform.parent = cubes.transform;
		Make ("Arrow", pickPoint.transform.position).transform.parent = pickPoint.transform;
		Make ("Cube", pickPoint.transform.position).transform.parent = pickPoint.transform;
		PickPointObjective objective = pickPoint.AddComponent<PickPointObjective> ();
		objective.isLastObjective = true;
		objective.ObjectTag = "Car";
		objective.ObjectiveText = "Car towed";
		objective.ShowText = "Park the car on the highlighted spot";
		Make ("Level", Vector3.zero).AddComponent<LinkedLevels> ().objectives = new[] { pickPoint };

		// The HUD and the objects the objective reaches for by name.
		GameObject strip = Make ("ObjectiveStrip", Vector3.zero, typeof(Text), typeof(Animation), typeof(TextMesh));
		strip.AddComponent<ObjectiveStrip> ().textMesh = strip.GetComponent<TextMesh> ();
		Make ("Timer", Vector3.zero, typeof(Text), typeof(LevelTime));
		Make ("Steering", Vector3.zero, typeof(Rotation));
		// Disabled and untagged, so Camera.main never returns it.
		Make ("AnimationCamera", Vector3.zero, typeof(Camera)).GetComponent<Camera> ().enabled = false;
		foreach (string door in new[] { "door", "door 01" })
			Make (door, Vector3.zero, typeof(Animation)).animation.clip = new AnimationClip { name = "open" };

		Player.Frame ();
		accelerate.clickStart ();
		// Each loop is capped at 3000 frames, so a run that never parks or never ends still
		// reaches the check below.
		for (int i = 0; i < 3000 && !WheelRayCast.ParkingDone; i++)
			Player.Frame ();
		accelerate.clickEnd ();
		for (int i = 0; i < 3000 && Application.loadedLevelName != "GameOver"; i++)
			Player.Frame ();

		Debug.Log ("levelState: " + PlayerPrefs.GetString ("levelState") + ", loaded level: " + Application.loadedLevelName);
		// Level.levelCompleted loads GameOver; if that level was reached, Main returns normally,
		// otherwise the exit code is 1.
		if (Application.loadedLevelName != "GameOver")
			System.Environment.Exit (1);
	}
}
