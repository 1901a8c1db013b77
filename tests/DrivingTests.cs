/*
 * xUnit facts for driving, pause menus, wheel parking, roof and crash checks. Player.Run(s) steps
 * round(s / 0.02) frames. A level load only takes effect at the end of a frame, when
 * Application.Flush destroys every root object and records the level's name. So a fact steps a
 * frame before reading loadedLevelName, and it adds fresh components afterwards.
 */
using UnityEngine;
using Xunit;

// Driving: J16-J21.
public class DrivingTests : Scene {

	[Fact]
	public void AccelerateAndBrake_DriveTheSelectedVehicle () {
		// CurntIndx 1 goes with the truck, the second child of Vehicles. The first child must
		// still be at z 0 at the end.
		PlayerPrefs.SetInt ("CurntIndx", 1);
		GameObject vehicles = Go ("Vehicles");
		Under (Go ("Other", typeof(VehicleControl)), vehicles);
		GameObject truck = Under (Go ("Truck", typeof(Rigidbody), typeof(VehicleControl)), vehicles);
		Accelrate accelerate = Go ("Race").AddComponent<Accelrate> ();
		ApplyBreak brake = Go ("Break").AddComponent<ApplyBreak> ();
		accelerate.Ambulances = brake.Ambulances = vehicles;
		Frames ();
		accelerate.clickStart ();
		Assert.Equal (1f, truck.GetComponent<VehicleControl> ().hudSpeed);
		// One second is 50 frames of 0.02 seconds, and the truck is expected 10 along z. Braking
		// for 0.5 seconds, 25 frames, must bring it back 5 to z 5.
		Player.Run (1f);
		Assert.Equal (10f, truck.transform.position.z, 2);
		accelerate.clickEnd ();
		brake.clickStart ();
		Assert.Equal (-1f, truck.GetComponent<VehicleControl> ().hudSpeed);
		Player.Run (0.5f);
		Assert.Equal (5f, truck.transform.position.z, 2);
		brake.clickEnd ();
		Assert.Equal (0f, truck.GetComponent<VehicleControl> ().hudSpeed);
		Assert.Equal (0f, vehicles.transform.GetChild (0).position.z);
	}

	[Fact]
	public void PauseScipt_PausesResumesRestartsAndSirens () {
		PauseScipt p = Go ("Pause").AddComponent<PauseScipt> ();
		p.pauseDialouge = Off ("Dialog");
		p.Race = Go ("Race");
		p.Break = Go ("Break");
		p.CameraBtn = Go ("CameraBtn");
		p.helpBtn = Go ("Help");
		p.MapCam = Go ("MapCam");
		Rotation steering = Go ("Steering").AddComponent<Rotation> ();
		Go ("Truck", typeof(AudioSource)).tag = "crane";
		p.SirenSound = new AudioClip { name = "siren" };
		Go ("Camera", typeof(Camera), typeof(AudioSource)).tag = "MainCamera";
		Frames ();
		p.PauseButtonAction ();
		Assert.False (p.Race.activeSelf || p.Break.activeSelf || p.CameraBtn.activeSelf || p.helpBtn.activeSelf || p.MapCam.activeSelf || steering.enabled);
		Assert.True (p.pauseDialouge.activeSelf);
		Assert.Equal (0f, Time.timeScale);
		Assert.Contains ("AudioSource Truck stops", Log);
		p.ResumeGame ();
		Assert.True (p.Race.activeSelf && p.Break.activeSelf && p.CameraBtn.activeSelf && p.helpBtn.activeSelf && p.MapCam.activeSelf && steering.enabled);
		Assert.False (p.pauseDialouge.activeSelf);
		Assert.Equal (1f, Time.timeScale);
		Assert.Contains ("AudioSource Truck plays", Log);
		p.SirenButton ();
		Assert.Contains ("AudioSource Camera plays siren", Log);
		Time.timeScale = 0f;
		p.mainmeuButtonAction ();
		Assert.Equal (1f, Time.timeScale);
		Assert.Contains ("MoPubAds.hideBanner False", Log);
		Frames ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		// The menu load destroyed every root object, so a new PauseScipt is needed before the
		// restart.
		p = Go ("Pause").AddComponent<PauseScipt> ();
		Time.timeScale = 0f;
		p.restartButtonAction ();
		Frames ();
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal ("GamePlay", Application.loadedLevelName);
	}

	[Fact]
	public void PauseDialouge_PausesRestartsAndGoesToMain () {
		PauseDialouge d = Go ("Pause").AddComponent<PauseDialouge> ();
		d.PauseDialogue = Off ("Dialog");
		d.Pause ();
		Assert.Equal (0f, Time.timeScale);
		Assert.True (d.PauseDialogue.activeSelf);
		d.resumeButtonAction ();
		Assert.False (d.PauseDialogue.activeSelf);
		Assert.Equal (1f, Time.timeScale);
		d.Pause ();
		d.restartButtonAction ();
		Assert.Equal (1f, Time.timeScale);
		Frames ();
		Assert.Equal ("GamePlay", Application.loadedLevelName);
		// The restart's load removed the first PauseDialouge along with every other root object.
		d = Go ("Pause").AddComponent<PauseDialouge> ();
		Time.timeScale = 0f;
		d.mainmeuButtonAction ();
		Frames ();
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal ("Main", Application.loadedLevelName);
		Assert.Contains ("MoPubAds.hideBanner False", Log);
	}

	[Fact]
	public void WheelRayCast_FourPlacedWheelsPark () {
		Box ("Ground", V (0, -0.5f, 0), V (100, 1, 100));
		Box ("Plane", V (0, 0.05f, 0), V (4, 0.1f, 4));
		GameObject truck = Go ("Truck", typeof(Rigidbody), typeof(VehicleControl));
		for (int i = 0; i < 4; i++)
			Under (Go ("Wheel", V (i < 3 ? 1 : 5, 0.4f, i - 1.5f), typeof(WheelRayCast)), truck);
		Frames (2);
		Assert.Equal ("st", truck.transform.GetChild (3).tag);
		Assert.False (WheelRayCast.ParkingDone || truck.rigidbody.isKinematic);
		truck.transform.GetChild (3).position = V (1, 0.4f, 1.5f);
		Frames ();
		Assert.Equal (4, GameObject.FindGameObjectsWithTag ("Placed").Length);
		Assert.True (WheelRayCast.ParkingDone && truck.rigidbody.isKinematic);
		Assert.False (truck.GetComponent<VehicleControl> ().enabled);
	}

	[Fact]
	public void Parking_WheelOnParkGroundShowsNext () {
		GameObject ground = Box ("Ground", V (0, -0.5f, 0), V (10, 1, 10));
		Parking p = Go ("Truck", V (0, 1, 0)).AddComponent<Parking> ();
		p.NextObject = Off ("Next");
		// The ground's top is at 0, and the stub's 0.5 radius plus 0.3 suspension lets the wheel
		// at y 0.6 reach it. So it is grounded in both frames, and only the park tag changes the
		// outcome.
		Under (Go ("Wheel", V (0, 0.6f, 0), typeof(WheelCollider)), p.gameObject);
		Frames ();
		Assert.False (Parking.allTyres || p.NextObject.activeSelf);
		ground.tag = "park";
		Frames ();
		Assert.True (Parking.allTyres && p.NextObject.activeSelf);
	}

	[Fact]
	public void RoofGameOver_FailsWhenTheRoofMeetsTerrain () {
		Box ("Ground", V (0, -0.5f, 0), V (10, 1, 10), "terran");
		roofGameOver r = Go ("Truck", V (0, 3, 0)).AddComponent<roofGameOver> ();
		r.Posi = Under (Go ("Roof", V (0, 3, 0)), r.gameObject);
		Frames ();
		// This is null because the reset's LoadLevel(0) leaves no level name and no load has run
		// since.
		Assert.Null (Application.loadedLevelName);
		r.transform.Rotate (180, 0, 0);
		Frames ();
		Assert.Equal ("falied", PlayerPrefs.GetString ("levelState"));
		Assert.Equal ("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void CrashSound_OnlyForHardlesAndBuildings () {
		CrashSound c = Box ("Truck", V (0, 0, 0), V (2, 2, 2), body: true).AddComponent<CrashSound> ();
		c.Main2dCamera = Go ("Cam2d", typeof(Camera), typeof(AudioSource)).GetComponent<Camera> ();
		c.Crashsound = new AudioClip { name = "crash" };
		// The tree spans z 1 to 2 and the truck spans -1 to 1. The shared face counts as contact,
		// yet a tree must give no crash.
		Box ("Tree", V (0, 0, 1.5f), V (1, 1, 1), "tree");
		Frames ();
		Assert.DoesNotContain ("crash", Log);
		// The shop spans z -2 to -1 and touches the truck's other face. Its buildings tag must
		// bring the vibration and the crash sound.
		Box ("Shop", V (0, 0, -1.5f), V (1, 1, 1), "buildings");
		Frames ();
		Assert.Contains ("Handheld.Vibrate", Log);
		Assert.Contains ("AudioSource Cam2d plays crash", Log);
	}
}
