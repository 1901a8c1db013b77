/*
 * Exercises the objective scripts that advance a level: pick points that wait for parking, ice and
 * dust removal by overlap, the crane swap, the hook and bucket checks, cutscenes that hand control
 * back, the truck swap and the arrow. Completion is observed through the completed list that Scene
 * fills from LevelObject.Objective_Complete. Level end is observed through the levelState
 * preference and the GameOver scene. Timed hand-overs are pinned by running Player.Run just short
 * of and just past the expected moment.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Objectives: J22-J33.
public class ObjectivesTests : Scene {

	/// <summary>
	/// These fields are shared by the scene helpers and the tests. xUnit builds a new instance for
	/// each test, so they start unset.
	/// </summary>
	Camera cam;
	Rotation steering;
	GameObject truck;

	/// <summary>
	/// Builds a pick point under the caller's name: a 4x4x4 trigger at the origin holding the
	/// tagged Car, the truck at z -20 outside it, two doors found by name, a disabled animation
	/// camera, and Marker under Cubes plus Arrow as children. The name matters, since "Repair"
	/// changes what completion does.
	/// </summary>
	PickPointObjective PickScene (string name) {
		Anim (Go ("ObjectiveStrip", typeof(Text)), "strip");
		steering = Go ("Steering").AddComponent<Rotation> ();
		cam = Go ("AnimationCamera").AddComponent<Camera> ();
		cam.enabled = false;
		Anim (Go ("door"), "open");
		Anim (Go ("door 01"), "open");
		truck = Go ("Truck", V (0, 0, -20), typeof(Rigidbody), typeof(VehicleControl));
		truck.tag = "crane";
		truck.GetComponent<VehicleControl> ().enabled = false;
		Box ("Car", V (0, 0, 0), V (1, 1, 1), "Car", body: true);
		GameObject pick = Box (name, V (0, 0, 0), V (4, 4, 4), trigger: true);
		Under (Go ("Marker"), Under (Go ("Cubes"), pick));
		Under (Go ("Arrow"), pick);
		PickPointObjective p = pick.AddComponent<PickPointObjective> ();
		p.ObjectTag = "Car";
		p.ShowText = "Tow it";
		p.PlayAnimationObject = Off ("PlayAnimationObject");
		return p;
	}

	[Fact]
	public void PickPoint_CompletesOnceParkedThenReturnsControl () {
		PlayerPrefs.SetInt ("level", 8);
		PickPointObjective p = PickScene ("Pick");
		Frames ();
		Assert.Equal (25, GameObject.Find ("ObjectiveStrip").GetComponent<Text> ().fontSize);
		// Completion waits for this static flag even though the car already overlaps the trigger.
		WheelRayCast.ParkingDone = true;
		Frames ();
		Assert.Equal (new[] { p.gameObject }, completed);
		Assert.False (p.GetComponent<BoxCollider> ().enabled || GameObject.Find ("Marker") || steering.enabled);
		// One of the two children is gone, and Marker can no longer be found.
		Assert.Equal (1, p.transform.childCount);
		Assert.True (truck.rigidbody.isKinematic && p.PlayAnimationObject.activeSelf && cam.enabled);
		Assert.True (GameObject.Find ("door").animation.isPlaying && GameObject.Find ("door 01").animation.isPlaying);
		// The truck stays kinematic through 8.2 s and is released by 8.4 s. At that point control
		// and steering return, the cutscene pieces switch off and the strip shows ShowText.
		Player.Run (8.2f);
		Assert.True (truck.rigidbody.isKinematic);
		Player.Run (0.2f);
		Assert.False (truck.rigidbody.isKinematic || p.PlayAnimationObject.activeSelf || cam.enabled);
		Assert.True (truck.GetComponent<VehicleControl> ().enabled && steering.enabled);
		Assert.Equal ("Tow it", GameObject.Find ("ObjectiveStrip").GetComponent<Text> ().text);
	}

	[Fact]
	public void PickPoint_WaitsForParkingAndRepairSkipsDoors () {
		PickPointObjective p = PickScene ("Repair");
		p.next = Off ("Next");
		// Three frames without parking must keep the trigger armed and next inactive.
		Frames (3);
		Assert.True (p.GetComponent<BoxCollider> ().enabled);
		Assert.False (p.next.activeSelf);
		WheelRayCast.ParkingDone = true;
		Frames ();
		Assert.True (p.next.activeSelf);
		Assert.False (GameObject.Find ("door").animation.isPlaying);
		// A repair point leaves the doors still and returns vehicle control within 2.1 s.
		Player.Run (2.1f);
		Assert.True (truck.GetComponent<VehicleControl> ().enabled);
	}

	[Fact]
	public void RemoveIce_CountsBlocksDownThenCompletes () {
		// The 6x2x6 trigger overlaps both blocks and the crane-tagged truck, but only blocks are
		// counted and destroyed.
		RemoveIceObjective ice = Box ("Ice", V (0, 0, 0), V (6, 2, 6), trigger: true).AddComponent<RemoveIceObjective> ();
		Under (Go ("Mark"), Under (Go ("Cubes"), ice.gameObject));
		ice.NumberOFBlockToRemove = 2;
		ice.next = Off ("Next");
		Box ("Block", V (1, 0, 0), V (1, 1, 1), "block", body: true);
		Box ("Truck", V (2, 0, 0), V (1, 1, 1), "crane", body: true);
		Frames ();
		Assert.Equal (1, ice.NumberOFBlockToRemove);
		Assert.True (GameObject.Find ("Truck"));
		Assert.Empty (completed);
		// The second block takes the count from 1 to zero. Every Block is then gone, next shows,
		// the trigger switches off and completion is raised once.
		Box ("Block", V (-1, 0, 0), V (1, 1, 1), "block", body: true);
		Frames ();
		Assert.Null (GameObject.Find ("Block"));
		Assert.True (ice.next.activeSelf);
		Assert.False (ice.GetComponent<BoxCollider> ().enabled || GameObject.Find ("Mark"));
		Assert.Equal (new[] { ice.gameObject }, completed);
	}

	[Fact]
	public void CraneObjective_SwapsToTheDiggerCrane () {
		// Once started, the objective must hide the snow truck, old controls and lifter, show the
		// crane controls and digger, and hand the digger to the rotation script.
		CraneObjective c = Go ("CraneObjective").AddComponent<CraneObjective> ();
		c.snowTruck = Go ("SnowTruck");
		c.oldControls = Go ("Old");
		c.craneControls = Off ("CraneControls");
		c.digger = Go ("Digger");
		c.lifter = Go ("Lifter");
		c.digger.AddComponent<TruckAnimator> ().objects = new Transform[0];
		c.rcs = Off ("Rcs").AddComponent<RotationControlScript> ();
		Frames ();
		Assert.False (c.snowTruck.activeSelf || c.oldControls.activeSelf || c.lifter.activeSelf);
		Assert.True (c.craneControls.activeSelf && c.digger.activeSelf);
		Assert.Same (c.digger, c.rcs.digger);
		Assert.Contains ("selecting digger", Log);
		c.ObjectiveCompleted ();
		Assert.Equal (new[] { c.gameObject }, completed);
	}

	[Fact]
	public void CheckForTrali_CompletesOverTheTrailer () {
		// The hook sits 3 units above a box tagged "trali". Within two frames it shows the pipes,
		// deactivates itself and reports completion for the crane objective's object rather than
		// its own.
		CheckForTrali t = Go ("Hook", V (0, 3, 0)).AddComponent<CheckForTrali> ();
		t.rayOrigin = t.transform;
		t.destPipes = Off ("Pipes");
		t.craneObjective = Off ("Crane").AddComponent<CraneObjective> ();
		Box ("Trailer", V (0, 0, 0), V (4, 1, 4), "trali");
		Frames (2);
		Assert.True (t.destPipes.activeSelf);
		Assert.False (t.gameObject.activeSelf);
		Assert.Equal (new[] { t.craneObjective.gameObject }, completed);
	}

	[Fact]
	public void CraneBucket_LoadsMudAndUnloadsOnTrailer () {
		// The bucket is a child of an animated arm and holds an inactive Mud_small. The Mud box
		// lies 2 units behind it and the trailer 5.
		CraneBucket bucket = Under (Go ("Bucket"), Anim (Go ("Arm"), "arm").gameObject).AddComponent<CraneBucket> ();
		Anim (bucket.gameObject, "bucket");
		GameObject mud = Under (Off ("Mud_small"), bucket.gameObject);
		bucket.craneObjective = Off ("Crane").AddComponent<CraneObjective> ();
		Box ("Mud", V (0, 0, -2), V (1, 1, 1), "MudMud");
		Box ("Trailer", V (0, 0, -5), V (1, 1, 1), "trali");
		Frames ();
		// Playing the bucket clip backwards from 0.5 s drives the check. Two frames in, the mud is
		// picked up with nothing completed; three more frames and it is unloaded on the trailer,
		// completing the crane objective.
		bucket.animation.Play ();
		bucket.animation["bucket"].time = 0.5f;
		bucket.animation["bucket"].speed = -1f;
		Frames (2);
		Assert.True (mud.activeSelf);
		Assert.False (GameObject.Find ("Mud"));
		Assert.Empty (completed);
		Frames (3);
		Assert.False (mud.activeSelf);
		Assert.Equal (new[] { bucket.craneObjective.gameObject }, completed);
	}

	[Fact]
	public void DustRemover_BrushRemovesDustsThenNextStageOrLevelEnd () {
		Anim (Go ("ObjectiveStrip", typeof(Text)), "strip");
		CheckDustRemover stage = Go ("Stage").AddComponent<CheckDustRemover> ();
		stage.ShowText = "Clean the road";
		stage.NextObject = Off ("Next");
		Under (Box ("Plane", V (0, 0, 1), V (1, 1, 1)), stage.gameObject);
		Under (Box ("Plane", V (0, 0, -1), V (1, 1, 1)), stage.gameObject);
		// The brush is 3 long in z, so at z 0.5 it spans -1 to 2. That covers both planes, which
		// span 0.5 to 1.5 and -1.5 to -0.5.
		GameObject brush = Box ("Brush", V (0, 0, 10), V (1, 1, 3), trigger: true, body: true);
		brush.AddComponent<RemoveDust> ();
		Frames ();
		Assert.Equal ("Clean the road", GameObject.Find ("ObjectiveStrip").GetComponent<Text> ().text);
		Assert.False (stage.NextObject.activeSelf);
		brush.transform.position = V (0, 0, 0.5f);
		Frames ();
		Assert.Equal (2, RemoveDust.Dustcounter);
		Assert.Null (GameObject.Find ("Plane"));
		Assert.True (stage.NextObject.activeSelf);
		// A stage with no dust and no NextObject ends the level as completed within a frame.
		Go ("LastStage").AddComponent<CheckDustRemover> ();
		Frames ();
		Assert.Equal ("completed", PlayerPrefs.GetString ("levelState"));
		Assert.Equal ("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void LinkedLevels_AdvancesToTheLastObjective () {
		LinkedLevels level = Go ("Level").AddComponent<LinkedLevels> ();
		RemoveIceObjective first = Off ("First").AddComponent<RemoveIceObjective> ();
		RemoveIceObjective last = Off ("Last").AddComponent<RemoveIceObjective> ();
		last.isLastObjective = true;
		level.objectives = new[] { first.gameObject, last.gameObject };
		// The current objective advances on each completion and is null after the last one.
		// levelState is written only on the following frame.
		Frames ();
		Assert.Same (first.gameObject, level.getCurrentObjective ());
		first.ObjectiveCompleted ();
		Assert.Same (last.gameObject, level.getCurrentObjective ());
		Assert.Equal ("", PlayerPrefs.GetString ("levelState"));
		last.ObjectiveCompleted ();
		Assert.Null (level.getCurrentObjective ());
		Frames ();
		Assert.Equal ("completed", PlayerPrefs.GetString ("levelState"));
		Assert.Equal ("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void Arrow_YawsToTargetAndRetargetsOnCompletion () {
		Arrow arrow = Go ("Arrow").AddComponent<Arrow> ();
		arrow.target = Go ("Target", V (10, 5, 0)).transform;
		Frames ();
		// The target is 5 units higher, yet forward ends up along x, so only the yaw follows the
		// target.
		Assert.Equal (1f, arrow.transform.forward.x, 3);
		PickPointObjective pick = Off ("Pick").AddComponent<PickPointObjective> ();
		pick.next = Go ("Next", V (0, 0, 10));
		// Completing a pick point retargets the arrow at once. After the ice objective, one frame
		// turns the arrow toward z -10.
		pick.ObjectiveCompleted ();
		Assert.Same (pick.next.transform, arrow.target);
		RemoveIceObjective ice = Off ("Ice").AddComponent<RemoveIceObjective> ();
		ice.next = Go ("After", V (0, 0, -10));
		ice.ObjectiveCompleted ();
		Frames ();
		Assert.Equal (-1f, arrow.transform.forward.z, 3);
	}

	/// <summary>
	/// Sets up the drop-point cutscene: a disabled camera, a disabled hoMove tagged
	/// AmbulanceAnimation, and a kinematic crane truck without control. The drop point is created
	/// inactive and activated only after NextObjective is set, so its start-up sees that value.
	/// </summary>
	AmbulanceAnimation AmbulanceScene (GameObject next) {
		cam = Go ("AnimationCamera").AddComponent<Camera> ();
		cam.enabled = false;
		hoMove cut = Go ("Cutscene").AddComponent<hoMove> ();
		cut.tag = "AmbulanceAnimation";
		cut.enabled = false;
		truck = Go ("Truck", typeof(Rigidbody), typeof(VehicleControl));
		truck.tag = "crane";
		truck.rigidbody.isKinematic = true;
		truck.GetComponent<VehicleControl> ().enabled = false;
		AmbulanceAnimation a = Off ("DropPoint").AddComponent<AmbulanceAnimation> ();
		a.NextObjective = next;
		a.gameObject.SetActive (true);
		Frames ();
		Assert.True (cam.enabled && cut.enabled);
		return a;
	}

	[Fact]
	public void AmbulanceAnimation_ReturnsControlToTheCrane () {
		AmbulanceAnimation a = AmbulanceScene (Off ("Next"));
		Assert.True (a.NextObjective.activeSelf);
		// After 6.1 s the cutscene object is gone, and the truck is driveable and dynamic again.
		Player.Run (6.1f);
		Assert.False (GameObject.Find ("Cutscene") || cam.enabled);
		Assert.True (truck.GetComponent<VehicleControl> ().enabled);
		Assert.False (truck.rigidbody.isKinematic);
	}

	[Fact]
	public void AmbulanceAnimation_WithoutNextCompletesTheLevel () {
		AmbulanceScene (null);
		// With no next objective, the same hand-over completes the level instead.
		Player.Run (6.1f);
		Assert.Equal ("completed", PlayerPrefs.GetString ("levelState"));
		Assert.Equal ("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void GarbageBucket_BottomStopsTheTruckAndDumpCompletes () {
		// The garbage clip is already playing when the bucket touches the bottom box, which must
		// show the canvas and stop the clip.
		Anim (Go ("PlayAnimationObject", typeof(PlayAnimations_Garbage)), "garbage").Play ();
		Bucket b = Box ("Bucket", V (0, 0, 0), V (1, 1, 1), trigger: true, body: true).AddComponent<Bucket> ();
		b.Canvas_Obj = Go ("Canvas");
		Box ("Bottom", V (0, 0, 0.5f), V (1, 1, 1), "bottom");
		Frames ();
		Assert.True (b.Canvas_Obj.activeSelf);
		Assert.False (GameObject.Find ("PlayAnimationObject").animation.isPlaying);
		Box ("Dump", V (0, 0, -0.5f), V (1, 1, 1), "dump");
		// Touching the dump completes the level between 2.9 and 3.1 s later; before that, no scene
		// has loaded.
		Player.Run (2.9f);
		Assert.Null (Application.loadedLevelName);
		Player.Run (0.2f);
		Assert.Equal ("completed", PlayerPrefs.GetString ("levelState"));
		Assert.Equal ("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void SecondTow_SwapsTrucksThreeSecondsAfterEntry () {
		SecondTowAnimation s = Box ("Swap", V (0, 0, 0), V (4, 4, 4), trigger: true).AddComponent<SecondTowAnimation> ();
		s.ObjectTag = "Plane";
		s.PreviousTruck_Tow = Go ("Truck1");
		s.Previous_Towing_Object = Go ("Plane1");
		s.Previous_Tow_truck_2d = Go ("Truck1 2d");
		s.NextTruck_Tow = Off ("Truck2");
		s.NextTowing_Object = Off ("Plane2");
		Box ("Towed", V (1, 0, 0), V (1, 1, 1), "Plane", body: true);
		// The tagged object is inside from the start, yet the swap waits. Nothing changes at 3.0
		// s; by 3.1 s trucks and objects are swapped, the 2d truck is hidden and the trigger is
		// off.
		Player.Run (3f);
		Assert.True (s.PreviousTruck_Tow.activeSelf);
		Player.Run (0.1f);
		Assert.False (s.PreviousTruck_Tow.activeSelf || s.Previous_Towing_Object.activeSelf || s.Previous_Tow_truck_2d.activeSelf);
		Assert.True (s.NextTruck_Tow.activeSelf && s.NextTowing_Object.activeSelf);
		Assert.False (s.GetComponent<BoxCollider> ().enabled);
	}

	[Fact]
	public void AnimationEnds_ShowTheNextAndHideTheParent () {
		GameObject parent = Go ("Parent"), flugParent = Go ("FlugParent");
		AnimationChecker check = Under (Go ("Anim"), parent).AddComponent<AnimationChecker> ();
		FlugAnimationChek flug = Under (Go ("FlugAnim"), flugParent).AddComponent<FlugAnimationChek> ();
		check.NextObjective = Off ("Next");
		flug.flug = Off ("Flug");
		Anim (check.gameObject, "cut").playAutomatically = true;
		Anim (flug.gameObject, "cut").playAutomatically = true;
		// Both "cut" clips play on their own. The switch falls between 0.9 and 1.1 s, showing the
		// next object and hiding each checker's parent.
		Player.Run (0.9f);
		Assert.True (parent.activeSelf && flugParent.activeSelf);
		Player.Run (0.2f);
		Assert.True (check.NextObjective.activeSelf && flug.flug.activeSelf);
		Assert.False (parent.activeSelf || flugParent.activeSelf);
		PlayAnimations play = Go ("Play").AddComponent<PlayAnimations> ();
		play.Next_AnimationObjective = Off ("NextAnimation");
		play.RenderingObject = Go ("Body", typeof(Renderer));
		// The body and child wheel renderers start off. One frame of PlayAnimations must re-enable
		// both and show the next animation objective.
		Under (Go ("Wheel", typeof(Renderer)), play.RenderingObject).renderer.enabled = false;
		play.RenderingObject.renderer.enabled = false;
		Frames ();
		Assert.True (play.Next_AnimationObjective.activeSelf);
		Assert.True (play.RenderingObject.renderer.enabled && play.RenderingObject.transform.GetChild (0).renderer.enabled);
	}
}
