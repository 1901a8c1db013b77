/*
 * xUnit facts for the crane, camera, hook and hinge scripts. Each builds a small scene with the
 * Scene helpers, wires the script's public fields, then drives it through input axes, sent
 * messages or direct calls. Time moves only when frames run, so an assertion reads what the last
 * frame left, with deltaTime 0.02 seconds at timeScale 1. Contacts and ray casts use the stub's
 * unrotated boxes, so hits follow from box centres and sizes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Crane controls, cameras, tow and hinge: J34-J40.
public class ControlsTests : Scene {

	[Fact]
	public void CraneControls_DriveArmClipsAndClampTheTurn () {
		TruckAnimator crane = Go ("digerCrane 1").AddComponent<TruckAnimator> ();
		crane.objects = new[] { Anim (Go ("Arm0"), "a0").transform, Anim (Go ("Arm1"), "a1").transform, Anim (Go ("Base"), "b").transform };
		RotationControlScript r = Go ("Rcs").AddComponent<RotationControlScript> ();
		r.digger = crane.gameObject;
		r.joyStick = Go ("Stick").AddComponent<JoyStick> ();
		r.slider = Go ("Slider", V (0, 0.5f, 0)).transform;
		r.speedOffset = 100f;
		Input.SetAxis ("Horizontal", 1f);
		Input.SetAxis ("Vertical", -0.25f);
		Frames (3);
		// Axis inputs 1 and -0.25 must come out as clip speeds 50 and -25 and a 55 degree base
		// turn after three frames. A clip time pushed to 3 is expected back at 1 after one more
		// frame.
		Assert.Equal (50f, crane.objects[0].animation["a0"].speed);
		Assert.Equal (-25f, crane.objects[1].animation["a1"].speed);
		Assert.Equal (55f, crane.horizRotate);
		Assert.Equal (55f, crane.objects[2].localRotation.eulerAngles.y, 2);
		crane.objects[0].animation["a0"].time = 3f;
		Frames ();
		Assert.Equal (1f, crane.objects[0].animation["a0"].time);
		TruckAnimator lifter = Go ("lifterCraneClone").AddComponent<TruckAnimator> ();
		// The lifter has only its boom, in slot 2, and AnimateArms(2, 6) must leave horizRotate at
		// 50.
		lifter.objects = new[] { null, null, Go ("Boom").transform };
		lifter.AnimateArms (2, 6f);
		Assert.Equal (50f, lifter.horizRotate);
	}

	[Fact]
	public void MoveJoy_TiltsArmAndTurnsBaseFromTheSecondFrame () {
		MoveJoy m = Go ("Mover").AddComponent<MoveJoy> ();
		m.moveJoystickObject = Go ("Stick", typeof(JoyStick));
		m.CraneArm = Go ("Arm");
		m.MainCrane = Go ("Base");
		Input.SetAxis ("Vertical", 1f);
		Input.SetAxis ("Horizontal", -1f);
		Frames (4);
		// The expected 358 is -2 degrees wrapped into 0 to 360, the arm tilted the other way from
		// the base's 2 degree turn.
		Assert.Equal (358f, m.CraneArm.transform.eulerAngles.x, 1);
		Assert.Equal (2f, m.MainCrane.transform.eulerAngles.y, 1);
	}

	[Fact]
	public void CameraSwitchers_StepAndWrap () {
		GameObject[] cams = { Go ("C0"), Go ("C1"), Go ("C2") };
		CameraSwitcher s = Go ("Switch", typeof(DialogButton)).AddComponent<CameraSwitcher> ();
		s.cameras = cams;
		CameraSwitcher1 s1 = Go ("Switch1").AddComponent<CameraSwitcher1> ();
		s1.cameras = new[] { Go ("D0"), Off ("D1"), Off ("D2") };
		Frames ();
		string shown = "";
		for (int i = 0; i < 3; i++) {
			s.SendMessage ("OnMouseUpAsButton");
			s1.CameraSwitch ();
			shown += string.Concat (cams.Concat (s1.cameras).Select (c => c.activeSelf ? "1" : "0")) + " ";
		}
		// Each group holds six flags, C0 to C2 then D0 to D2. Both switchers move to the next
		// camera on each call, and the third call wraps back to the first, so the active one goes
		// 1, 2, 0.
		Assert.Equal ("010010 001001 100100 ", shown);
	}

	[Fact]
	public void SmoothFollow_SitsBehindAndLooksAtTheTarget () {
		Go ("Target", V (0, 0, 10)).tag = "Garbage_Cam";
		SmoothFollowCSharp f = Go ("Cam", V (0, 2.45f, 0)).AddComponent<SmoothFollowCSharp> ();
		Frames ();
		// The target stands 10 along z, and the camera is expected 6 behind it at z 4, 2.5 high
		// and facing +z.
		Assert.Equal (4f, f.transform.position.z, 3);
		Assert.Equal (2.5f, f.transform.position.y, 3);
		Assert.True (f.transform.forward.z > 0.9f);
	}

	[Fact]
	public void RotateCameraTarget_TurnsOnceOnListedGroundAndBack () {
		Box ("Ramp", V (0, 0, 0), V (2, 1, 2));
		Box ("Road", V (10, 0, 0), V (2, 1, 2));
		RotateCameraTarget r = Go ("Truck", V (0, 2, 0)).AddComponent<RotateCameraTarget> ();
		r.cameraTarget = Go ("CamTarget").transform;
		r.rotateAngle = 30f;
		r.names = new[] { "Ramp" };
		r.tags = new string[0];
		Frames (2);
		// A forward.x of 0.5 is sin 30 degrees, the rotateAngle, with the truck over the Ramp,
		// which is listed in names. At x 10 it is over the Road, which is not listed, so the
		// target turns back to 0.
		Assert.Equal (0.5f, r.cameraTarget.forward.x, 3);
		r.transform.position = V (10, 2, 0);
		Frames ();
		Assert.Equal (0f, r.cameraTarget.forward.x, 3);
	}

	[Fact]
	public void MyRayCaster_ShowsHingeButtonAndAttachesOnClick () {
		MyRayCaster m = Go ("Hook").AddComponent<MyRayCaster> ();
		Box ("Ring", V (0, 0, -1.5f), V (1, 1, 1));
		m.colliderNameToBeHit = "Ring";
		m.HingeButton = Off ("HingeButton", typeof(DialogButton), typeof(Animation));
		m.attachHingeOnPlane = Go ("Plane", typeof(VehicleControl)).AddComponent<AttachHingeJoint> ();
		m.attachHingeOnPlane.joint = Off ("Joint");
		m.bodyToBeAttached = Go ("Body", typeof(Rigidbody)).rigidbody;
		m.bodyToBeAttached.isKinematic = true;
		m.smoothFollow = Off ("Follow").AddComponent<SmoothFollowCSharp> ();
		m.camArrow = Go ("CamArrow");
		m.arrow = Go ("Arrow");
		m.arrow1 = Go ("Arrow1");
		m.list = Go ("List");
		m.camView = Go ("View").transform;
		Frames ();
		// The ring lies 1.5 along -z of the hook. The button is asserted only after the hook has
		// turned 90 degrees about y.
		m.transform.Rotate (0, 90, 0);
		Frames ();
		Assert.True (m.HingeButton.activeSelf);
		Assert.False (m.camArrow.activeSelf || m.list.activeSelf);
		// One click must attach the hinge, free the body, swap the arrows for the camera arrow and
		// list, switch off the button's own click and animation, and set the follow and rpm
		// values.
		m.HingeButton.SendMessage ("OnMouseUpAsButton");
		Assert.True (m.attachHingeOnPlane.joint.activeSelf && m.camArrow.activeSelf && m.list.activeSelf);
		Assert.False (m.bodyToBeAttached.isKinematic || m.arrow.activeSelf || m.arrow1.activeSelf);
		Assert.False (m.HingeButton.GetComponent<DialogButton> ().enabled || m.HingeButton.animation.enabled);
		Assert.Equal (20f, m.smoothFollow.height);
		Assert.Equal (50f, m.smoothFollow.distance);
		Assert.Equal (300f, m.attachHingeOnPlane.GetComponent<VehicleControl> ().carSetting.wantedRpm);
	}

	[Fact]
	public void Hooks_ReparentAndFindTheVehicle () {
		GameObject holder = Go ("Holder"), rope = Under (Go ("Rope"), Go ("Crane"));
		// The catcher is a trigger with a body whose box ends at z 0.5, where the hook's box
		// starts. The stub's inclusive overlap counts them as touching, so OnTriggerEnter is sent.
		Under (Box ("Catcher", V (0, 0, 0), V (1, 1, 1), trigger: true, body: true), holder).AddComponent<HookCollision> ();
		Under (Box ("Hook", V (0, 0, 0.5f), V (1, 1, 1), "hook"), rope);
		GameObject link = Go ("Vehicle", typeof(VehicleControl));
		// Four Link objects sit between the second hook and the object with VehicleControl, yet
		// only the barrel's collided line may appear.
		for (int i = 0; i < 4; i++)
			link = Under (Go ("Link"), link);
		Under (Box ("Hook", V (20, 0, 0), V (1, 1, 1), "hook", trigger: true), link);
		Box ("Barrel", V (20, 0, 0.5f), V (1, 1, 1), body: true).AddComponent<HookCollisionScript> ();
		Frames ();
		Assert.Same (holder.transform, rope.transform.parent);
		Assert.Contains ("OIL BARREL OnTriggerEnter ============================ Colided", Log);
		Assert.DoesNotContain ("NOT ColLided", Log);
	}
}
