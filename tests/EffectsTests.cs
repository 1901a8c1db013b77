/*
 * xUnit facts for effects and small scripts: brushes, hold buttons, car loading, bike clips,
 * traffic, time easing, utilities, self-destruction, broadcast messages and debug helpers. Each
 * wires a component into a fresh scene, steps frames or calls its methods, then checks animation
 * state, transforms, Time.timeScale, found objects and the log. Time.deltaTime is 0.02 times
 * timeScale, so any fact that changes timeScale also changes how much time each frame covers.
 */
using UnityEngine;
using Xunit;

// Effects and small scripts: J41-J50.
public class EffectsTests : Scene {

	[Fact]
	public void Brushes_RunOnlyOnTheRoad () {
		BrushesAnimation b = Box ("Brush", V (0, 0, 0), V (1, 1, 1), trigger: true, body: true).AddComponent<BrushesAnimation> ();
		Anim (b.gameObject, "brush");
		b.CleaningSound = Off ("Sound");
		GameObject road = Box ("Road", V (0, 0, 0.5f), V (1, 1, 1), "road");
		Frames (2);
		Assert.True (b.animation.isPlaying && b.CleaningSound.activeSelf);
		// At z 9 the road's box, 8.5 to 9.5, no longer overlaps the brush's -0.5 to 0.5, so their
		// contact ends in the next frame.
		road.transform.position = V (0, 0, 9);
		Frames ();
		Assert.False (b.animation.isPlaying || b.CleaningSound.activeSelf);
	}

	[Fact]
	public void HoldButtons_PlayAndFreezeTheirClips () {
		GameUi ui = Go ("Ui").AddComponent<GameUi> ();
		AnimationState jack = Anim (ui.BucketAnimation = Go ("Jack"), "BucketJackAnimation")["BucketJackAnimation"];
		Go ("BucketSound", typeof(AudioSource)).tag = "bucketSound";
		DumpAnimation dump = Go ("Dump").AddComponent<DumpAnimation> ();
		AnimationState main = Anim (dump.MainPartAnimation = Go ("Main"), "FinalMainPartGarbageAnimation")["FinalMainPartGarbageAnimation"];
		// Both speeds start at 0. Pointer down must bring their sum to 2, and pointer up must
		// bring it back to 0.
		jack.speed = main.speed = 0f;
		ui.PointerDown ();
		dump.PointerDown ();
		Assert.True (ui.BucketAnimation.animation.isPlaying && dump.MainPartAnimation.animation.isPlaying);
		Assert.Equal (2f, jack.speed + main.speed);
		Assert.Contains ("AudioSource BucketSound plays", Log);
		ui.PointerUp ();
		dump.PointerUp ();
		Assert.Equal (0f, jack.speed + main.speed);
	}

	[Fact]
	public void CarLoading_AppliesCentreOfMassAndTorque () {
		CarLoadingAnimation c = Go ("Car", typeof(Rigidbody)).AddComponent<CarLoadingAnimation> ();
		c.centerOfMass = V (0, -1, 0);
		c.enginePower = 50f;
		c.colliders = new[] { Go ("Wheel", typeof(WheelCollider)).transform };
		Frames ();
		Assert.Equal (-1f, c.rigidbody.centerOfMass.y);
		Assert.Equal (50f, c.colliders[0].GetComponent<WheelCollider> ().motorTorque);
	}

	[Fact]
	public void Bike_CrossfadesItsClips () {
		BikeAnimationController b = Go ("Bike").AddComponent<BikeAnimationController> ();
		Animation a = b.animationComponent = Anim (b.gameObject, "Idel", "DriveLeft", "DriveRight", "reverseAnimationClip");
		Input.SetAxis ("Horizontal", 1f);
		Frames ();
		Assert.True (a.IsPlaying ("DriveRight"));
		Input.SetAxis ("Horizontal", -1f);
		Frames ();
		Assert.True (a.IsPlaying ("DriveLeft"));
		b.animateIdel ();
		Assert.True (a.IsPlaying ("Idel"));
		b.animateReverse ();
		Assert.True (a.IsPlaying ("reverseAnimationClip"));
		b.animateSteer (-10f, 20f);
		Assert.True (a.IsPlaying ("DriveLeft"));
		b.animateSteer (10f, 20f);
		Assert.True (a.IsPlaying ("DriveRight"));
	}

	[Fact]
	public void Traffic_PausesForTheSnowTruckAndSeesAhead () {
		GameObject car = Box ("Traffic", V (0, 0, 0), V (2, 2, 5), body: true);
		car.AddComponent<hoMove> ();
		TraficRay ray = car.AddComponent<TraficRay> ();
		CheckForTrafficCollision check = car.AddComponent<CheckForTrafficCollision> ();
		GameObject truck = Box ("Truck", V (0, 0, 3), V (2, 2, 2), "SnowTruck");
		// The car spans z -2.5 to 2.5 and the truck spans 2 to 4, so they overlap. With the truck
		// there the car must stay at z 0, and with the truck at z 50 it must move on and see
		// nothing ahead.
		Frames (3);
		Assert.Equal (0f, car.transform.position.z);
		Assert.True (ray.CheckRaycasting () && check.rayHitting);
		truck.transform.position = V (0, 0, 50);
		Frames (2);
		Assert.True (car.transform.position.z > 0f);
		Assert.False (ray.CheckRaycasting () || check.rayHitting);
	}

	[Fact]
	public void AnimalController_EasesTimeScaleBack () {
		AnimalController a = Go ("Animal").AddComponent<AnimalController> ();
		a.moveJoystickObject = Go ("Stick", typeof(JoyStick));
		Input.SetAxis ("Vertical", -0.2f);
		// At timeScale 0.5 each frame covers 0.01 seconds. Two frames must raise the scale to
		// 0.56, and twenty more to exactly 1.
		Time.timeScale = 0.5f;
		Frames (2);
		Assert.Equal (0.56f, Time.timeScale, 3);
		Assert.Contains ("y-0.2", Log);
		Frames (20);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void Utils_ScreenBackKeyAndReachability () {
		Screen.SetResolution (1920, 1080, true);
		// The values 960 and 540 are 480 times 1920/960 and 320 times 1080/640, the new size over
		// the stub's starting 960 by 640 screen.
		Assert.Equal (960f, Utils.getX (480f));
		Assert.Equal (540f, Utils.getY (320f));
		// SetKey stamps the current frame count, so GetKeyDown holds now and fails after one
		// frame. Reachability starts at the stub's NotReachable.
		Input.SetKey (KeyCode.Escape, true);
		Assert.True (new Utils ().isBackKeyPressed ());
		Frames ();
		Assert.False (new Utils ().isBackKeyPressed ());
		Assert.False (Utils.isInternetConnected ());
		Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
		Assert.True (Utils.isInternetConnected ());
	}

	[Fact]
	public void Destroy_RemovesItsObjectAfterSevenSeconds () {
		Go ("Smoke", typeof(destroy));
		// 6.9 seconds is 345 frames, just short of seven seconds. The next 0.2 seconds adds 10
		// frames, reaching 7.1.
		Player.Run (6.9f);
		Assert.NotNull (GameObject.Find ("Smoke"));
		Player.Run (0.2f);
		Assert.Null (GameObject.Find ("Smoke"));
	}

	[Fact]
	public void BroadCast_MessagesTurnOnTrucks () {
		BroadCast b = Go ("Broadcast").AddComponent<BroadCast> ();
		b.OilTruck = Off ("Oil");
		b.CarTruck = Off ("CarTruck");
		b.SendMessage ("PlayOilAnimation");
		Assert.True (b.OilTruck.activeSelf);
		Assert.False (b.CarTruck.activeSelf);
		b.SendMessage ("PlayCarTruckAnimation");
		Assert.True (b.CarTruck.activeSelf);
	}

	[Fact]
	public void DebugHelpers_RunAsWritten () {
		// The ground's top is at -0.5, below the probe at y 1, and the log must name it as hit.
		Box ("Ground", V (0, -1, 0), V (10, 1, 10));
		Go ("Probe", V (0, 1, 0), typeof(PlainerDetection));
		RayCastTest look = Go ("Look").AddComponent<RayCastTest> ();
		look.cameraTarget = Go ("Target", V (0, 0, -5)).transform;
		Go ("Rotate").AddComponent<CameraRotation> ().cameraTarget = look.cameraTarget;
		GameObject misc = Go ("Misc", typeof(ClampTest), typeof(HookScript), typeof(GameScipt), typeof(VehicleControl), typeof(DialogButton), typeof(AttackHingeOnCLick));
		AttachHingeJoint hinge = Go ("Hinge").AddComponent<AttachHingeJoint> ();
		hinge.joint = Off ("Joint");
		Frames ();
		misc.SendMessage ("OnMouseDown");
		GameScipt g = misc.GetComponent<GameScipt> ();
		g.driveScript = misc.GetComponent<VehicleControl> ();
		g.Accelrate ();
		Frames ();
		Assert.True (misc.transform.position.z > 0);
		g.Break ();
		Assert.Equal (-1f, g.driveScript.hudSpeed);
		Assert.Contains ("Hit object: Ground", Log);
		// The target sits 5 along -z from Look at the origin, so facing it gives forward.z of -1.
		Assert.Equal (-1f, look.transform.forward.z, 3);
		hinge.attach ();
		Assert.True (hinge.joint.activeSelf);
		hinge.remove ();
		Assert.False (hinge.joint.activeSelf);
	}
}
