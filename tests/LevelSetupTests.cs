/*
 * Checks how level-driven components set up a scene from the stored "level" preference. It covers
 * which vehicles, cameras and ambulances appear, what the objective strip shows, how the level
 * timer runs out and when lights switch on. Each test writes PlayerPrefs first, builds objects
 * with the Scene helpers, then steps frames so the components' start-up code runs before the
 * asserts.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Level set-up: J10-J15.
public class LevelSetupTests : Scene {

	[Fact]
	public void NewManager_PicksTruckOrFlugByLevel () {
		// Level 1 must show the tow truck with both of its cameras, and level 4 the Flug
		// animation; level 11 shows neither. Each pass adds a new manager without clearing the
		// earlier ones.
		foreach (int level in new[] { 1, 4, 11 }) {
			PlayerPrefs.SetInt ("level", level);
			NewManager m = Go ("Manager").AddComponent<NewManager> ();
			m.TowTruck = Off ("Tow");
			m.Plow_2dCamera = Off ("2d");
			m.TowMainCam = Off ("Main");
			m.FlugTowAnimation = Off ("Flug");
			m.level = Go ("Number", typeof(TextMesh)).GetComponent<TextMesh> ();
			Frames ();
			Assert.Equal (level.ToString (), m.level.text);
			Assert.Equal (level == 1, m.TowTruck.activeSelf && m.Plow_2dCamera.activeSelf && m.TowMainCam.activeSelf);
			Assert.Equal (level == 4, m.FlugTowAnimation.activeSelf);
		}
	}

	/// <summary>
	/// Level 2 must activate the bus, leave the car inactive, and attach the truck's hinge to the
	/// bus's own Rigidbody.
	/// </summary>
	[Fact]
	public void TowObject_HingesTheLevelsVehicle () {
		PlayerPrefs.SetInt ("level", 2);
		TowObject t = Go ("Truck", typeof(HingeJoint)).AddComponent<TowObject> ();
		t.Bus = Off ("Bus", typeof(Rigidbody));
		t.car = Off ("Car");
		t.Bus_rigid = t.Bus.GetComponent<Rigidbody> ();
		Frames ();
		Assert.True (t.Bus.activeSelf);
		Assert.False (t.car.activeSelf);
		Assert.Same (t.Bus_rigid, t.GetComponent<HingeJoint> ().connectedBody);
	}

	[Fact]
	public void SelectedAmbulance_KeepsOnlyTheChosenOneAtItsPosition () {
		PlayerPrefs.SetInt ("level", 3);
		PlayerPrefs.SetInt ("CurntIndx", 1);
		SelectedAmbulance s = Go ("Select").AddComponent<SelectedAmbulance> ();
		s.Ambulances = new[] { Go ("A0"), Go ("A1"), Go ("A2") };
		// There are three ambulances but only two positions. With CurntIndx 1, only A1 may stay
		// active, and its z must become 5, taken from P1.
		s.AmbulancePositions = new[] { Go ("P0", V (1, 0, 0)), Go ("P1", V (2, 0, 5)) };
		Frames ();
		Assert.Equal (new[] { false, true, false }, System.Array.ConvertAll (s.Ambulances, a => a.activeSelf));
		Assert.Equal (5f, s.Ambulances[1].transform.position.z);
	}

	[Fact]
	public void ObjectiveStrip_ShowsObjectiveAndHelp () {
		PlayerPrefs.SetInt ("level", 2);
		ObjectiveStrip strip = Go ("Strip", typeof(TextMesh)).AddComponent<ObjectiveStrip> ();
		Anim (strip.gameObject, "show");
		strip.textMesh = strip.GetComponent<TextMesh> ();
		strip.iceHelp = Go ("IceHelp");
		strip.craneHelp = Off ("CraneHelp");
		Frames ();
		Assert.Equal ("Objective: Tow Bus at Destination", strip.textMesh.text);
		// Completing an objective flagged last must put its own text on the strip and leave the
		// strip animation stopped. Completing a pick point whose next is a crane objective starts
		// the animation again.
		RemoveIceObjective last = Off ("Last").AddComponent<RemoveIceObjective> ();
		last.isLastObjective = true;
		last.ObjectiveText = "All done";
		last.ObjectiveCompleted ();
		Assert.Equal ("All done", strip.textMesh.text);
		Assert.False (strip.animation.isPlaying);
		PickPointObjective pick = Off ("Pick").AddComponent<PickPointObjective> ();
		pick.next = Off ("Crane").AddComponent<CraneObjective> ().gameObject;
		pick.ObjectiveCompleted ();
		Assert.True (strip.animation.isPlaying);
		// Once the strip hides, the crane help replaces the ice help.
		strip.stipHidden ();
		Assert.True (strip.craneHelp.activeSelf);
		Assert.False (strip.iceHelp.activeSelf);
	}

	[Fact]
	public void LevelTime_CountsDownThenFails () {
		PlayerPrefs.SetInt ("level", 1);
		Text text = Go ("Timer", typeof(Text), typeof(LevelTime)).GetComponent<Text> ();
		// Level 1 stores 350 seconds in "Time". The label shows minutes and two-digit seconds,
		// reading 5:39 after just over ten seconds.
		Player.Run (10.02f);
		Assert.Equal (350, PlayerPrefs.GetInt ("Time"));
		Assert.Equal ("5:39", text.text);
		Time.timeScale = 100f;
		// At a hundredfold time scale the failure is frame-exact: 169 frames leave levelState
		// empty, and the next frame sets it and loads GameOver.
		Frames (169);
		Assert.Equal ("", PlayerPrefs.GetString ("levelState"));
		Frames ();
		Assert.Equal ("falied", PlayerPrefs.GetString ("levelState"));
		Assert.Equal ("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void LevelTime_LevelOutsideTheTableEndsAtOnce () {
		// Level 11 lies outside the table, so the time is 0 and GameOver loads after one frame.
		PlayerPrefs.SetInt ("level", 11);
		Go ("Timer", typeof(Text), typeof(LevelTime));
		Frames ();
		Assert.Equal (0, PlayerPrefs.GetInt ("Time"));
		Assert.Equal ("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void LightSwitcher_OnOnlyAtNight () {
		Environment env = Go ("Env").AddComponent<Environment> ();
		// The environment is picked by indexing this array with the level, so level 1 gives foggy
		// and level 2 gives nightFoggy. Only nightFoggy turns both lamps on.
		env.levelEnvironments = new[] { Environment.EnvironmentStates.day, Environment.EnvironmentStates.foggy, Environment.EnvironmentStates.nightFoggy };
		LightSwitcher s = Go ("Lights").AddComponent<LightSwitcher> ();
		s.LightsToTurnOn = new[] { Go ("Lamp"), Go ("Lamp") };
		Frames ();
		Assert.False (s.LightsToTurnOn[0].activeSelf);
		PlayerPrefs.SetInt ("level", 1);
		env.SetEnvironmentAccordingToLevel ();
		Assert.Equal (Environment.EnvironmentStates.foggy, Environment.CurrentEnvironment);
		Assert.False (s.LightsToTurnOn[1].activeSelf);
		PlayerPrefs.SetInt ("level", 2);
		env.SetEnvironmentAccordingToLevel ();
		Assert.True (s.LightsToTurnOn[0].activeSelf && s.LightsToTurnOn[1].activeSelf);
		Assert.Contains ("Current Env: nightFoggy", Log);
	}
}
