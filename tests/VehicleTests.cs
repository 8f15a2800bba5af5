/*
 * Exercises the dozer, excavator and truck drive components, the parking brake, the anti-roll bar
 * and the wheel follower. Each of the three builder methods gives its vehicle a Rigidbody, the
 * ConfigurableJoints its moving parts turn, and shared torque, speed and brake figures of 100, 10
 * and 50. Expected values below are worked from those figures. KeyBoard and TouchButton pick
 * between keyboard and touch-button driving. Tests then step frames and read wheel torques,
 * rotations and joint angular velocities.
 */
using UnityEngine;
using Xunit;

public class VehicleTests : GameTest
{
	/// <summary>
	/// KeyBoard and TouchButton are set as opposites here. The input-mode test later sets both true
	/// to show that nothing is driven then.
	/// </summary>
	static caterpillarPower Dozer (bool keyboard)
	{
		caterpillarPower dozer = Add<caterpillarPower> ();
		dozer.gameObject.AddComponent<Rigidbody> ();
		dozer.Arm.gameObject.AddComponent<ConfigurableJoint> ();
		dozer.KeyBoard = keyboard;
		dozer.TouchButton = !keyboard;
		dozer.maxTorque = 100;
		dozer.topSpeed = 10;
		dozer.maxBrakeTorque = 50;
		dozer.turningRate = 90;
		return dozer;
	}

	/// <summary>
	/// Internal so that JobEndTests can reuse it for scooping. Joints go on Arm2, Arm and Hand, the
	/// three parts whose angular velocity the tests read.
	/// </summary>
	internal static ExcavatorPower Excavator (bool keyboard)
	{
		ExcavatorPower digger = Add<ExcavatorPower> ();
		digger.gameObject.AddComponent<Rigidbody> ();
		foreach (GameObject part in new[] { digger.Arm2, digger.Arm, digger.Hand })
			part.AddComponent<ConfigurableJoint> ();
		digger.KeyBoard = keyboard;
		digger.TouchButton = !keyboard;
		digger.maxTorque = 100;
		digger.topSpeed = 10;
		digger.maxBrakeTorque = 50;
		digger.turningRate = 90;
		return digger;
	}

	/// <summary>
	/// The truck steers through steerAngle (30) rather than a turning rate, and its joint sits on
	/// the dumper part named truck.
	/// </summary>
	static TruckPower Truck (bool keyboard)
	{
		TruckPower truck = Add<TruckPower> ();
		truck.gameObject.AddComponent<Rigidbody> ();
		truck.truck.gameObject.AddComponent<ConfigurableJoint> ();
		truck.KeyBoard = keyboard;
		truck.TouchButton = !keyboard;
		truck.maxTorque = 100;
		truck.topSpeed = 10;
		truck.maxBrakeTorque = 50;
		truck.steerAngle = 30;
		return truck;
	}

	/// <summary>
	/// Every listed wheel must show exactly this motor torque and brake torque.
	/// </summary>
	static void AssertDriven (float torque, float brake, params WheelCollider[] wheels)
	{
		foreach (WheelCollider wheel in wheels) {
			Assert.Equal (torque, wheel.motorTorque);
			Assert.Equal (brake, wheel.brakeTorque);
		}
	}

	/// <summary>
	/// A finger on the pedal drives; one that slid off and lifts elsewhere leaves full brake.
	/// </summary>
	static void AssertPedalHeldOnly (GUITexture pedal, GUITexture elsewhere, float torque, params WheelCollider[] wheels)
	{
		Touch (pedal);
		Host.Frame (0.02f);
		// The 0 and 50 below are no torque and the builders' maxBrakeTorque.
		AssertDriven (torque, 0, wheels);
		Touch (elsewhere, TouchPhase.Ended);
		Host.Frame (0.02f);
		AssertDriven (0, 50, wheels);
	}

	static float Joint (Component part)
	{
		// Reads the x component of the joint's target angular velocity, the axis every moving part
		// here is driven on.
		return part.GetComponent<ConfigurableJoint> ().targetAngularVelocity.x;
	}

	[Fact]
	public void DozerDrivesTurnsAndMovesItsArm ()
	{
		caterpillarPower dozer = Dozer (true);
		// Full forward and right input with Y held. After two 0.02 s frames at turning rate 90,
		// the body has yawed 90 × 0.04 = 3.6 degrees.
		Host.Axes ["Vertical"] = 1;
		Host.Axes ["Horizontal"] = 1;
		Host.KeysHeld.Add (KeyCode.Y);
		Host.Frame (0.02f);
		// FL at 60 rpm is one turn a second, or 360 degrees a second, so one 0.02 s frame turns
		// the RLL track part 7.2 degrees.
		dozer.FL.rpm = 60;
		Host.Frame (0.02f);
		AssertDriven (100, 0, dozer.RR, dozer.RL, dozer.FR, dozer.FL);
		Assert.Equal (3.6f, dozer.transform.localEulerAngles.y, 3);
		Assert.Equal (7.2f, dozer.RLL.localEulerAngles.x, 3);
		Assert.Equal (-0.3f, Joint (dozer.Arm), 3);
		// Driving the arm also leaves its joint's x motion limited.
		Assert.Equal (ConfigurableJointMotion.Limited, dozer.Arm.GetComponent<ConfigurableJoint> ().angularXMotion);
		Host.KeysHeld.Clear ();
		Host.KeysHeld.Add (KeyCode.H);
		Host.Axes ["Vertical"] = 0;
		Host.Frame (0.02f);
		// With Vertical released, all four wheels brake at 50 with no torque. H sends the arm the
		// other way, at 0.1.
		AssertDriven (0, 50, dozer.RR, dozer.RL, dozer.FR, dozer.FL);
		Assert.Equal (0.1f, Joint (dozer.Arm), 3);

		Host.Clear ();
		dozer = Dozer (false);
		Host.Frame (0.02f);
		AssertPedalHeldOnly (dozer.Race, dozer.left, 100, dozer.RR, dozer.RL, dozer.FR, dozer.FL);
		Touch (dozer.left);
		Host.Frame (0.02f);
		// A left touch yaws the dozer one frame the other way: -90 × 0.02 = -1.8 degrees.
		Assert.Equal (-1.8f, dozer.transform.localEulerAngles.y, 3);
		Touch (dozer.ArmDown);
		Host.Frame (0.02f);
		Assert.Equal (0.1f, Joint (dozer.Arm), 3);
		Touch (dozer.ArmDown, TouchPhase.Ended);
		Host.Frame (0.02f);
		// Once the ArmDown touch ends, the arm turns at -0.2125 rather than stopping at 0.
		Assert.Equal (-0.2125f, Joint (dozer.Arm), 4);
	}

	[Fact]
	public void ExcavatorDrivesTurnsAndMovesItsJoints ()
	{
		ExcavatorPower digger = Excavator (true);
		// Vertical -1 drives in reverse at -100 with the brake at 0, and one frame of full right
		// input turns the body 1.8 degrees.
		Host.Axes ["Vertical"] = -1;
		Host.Axes ["Horizontal"] = 1;
		Host.KeysHeld.UnionWith (new[] { KeyCode.Y, KeyCode.U, KeyCode.I });
		Host.Frame (0.02f);
		AssertDriven (-100, 0, digger.RR, digger.RL, digger.FR, digger.FL);
		Assert.Equal (1.8f, digger.transform.localEulerAngles.y, 3);
		// In this frame only the right chain part turns, by 7.2 degrees, while the left one stays
		// at 0.
		Assert.Equal (7.2f, digger.RightChain3.localEulerAngles.x, 3);
		Assert.Equal (0, digger.LeftChain3.localEulerAngles.x);
		Assert.Equal (-0.7f, Joint (digger.Hand.transform), 3);
		Assert.Equal (-0.4f, Joint (digger.Arm2.transform), 3);
		Assert.Equal (JointDriveMode.Velocity, digger.Arm2.GetComponent<ConfigurableJoint> ().angularXDrive.mode);
		Assert.Equal (-0.2f, Joint (digger.Arm.transform), 3);
		Host.KeysHeld.Clear ();
		Host.KeysHeld.UnionWith (new[] { KeyCode.H, KeyCode.J, KeyCode.K });
		// Setting FL to 60 rpm turns LeftChain5 7.2 degrees in the next frame, as with the dozer.
		digger.FL.rpm = 60;
		Host.Frame (0.02f);
		Assert.Equal (7.2f, digger.LeftChain5.localEulerAngles.x, 3);
		Assert.Equal (0.7f, Joint (digger.Hand.transform), 3);
		Assert.Equal (0.4f, Joint (digger.Arm2.transform), 3);
		Assert.Equal (0.1f, Joint (digger.Arm.transform), 3);

		// Scooping counts only after one continuous press of over 2 s with the hand in mud.
		PlayerPrefs.SetInt ("HandInMud", 1);
		Run (1.5f);
		// Letting go of H for one frame splits 3 s of holding into two 1.5 s presses. Neither is
		// over 2 s, so PickDirt stays 0.
		Host.KeysHeld.Clear ();
		Host.Frame (0.02f);
		Host.KeysHeld.Add (KeyCode.H);
		Run (1.5f);
		Assert.Equal (0, PlayerPrefs.GetInt ("PickDirt"));

		Host.Clear ();
		digger = Excavator (false);
		Host.Frame (0.02f);
		AssertPedalHeldOnly (digger.Race, digger.left, 100, digger.RR, digger.RL, digger.FR, digger.FL);
		// Bodyleft then Bodyright yaw the body to -1.8 degrees and back to 0, one frame each.
		Touch (digger.Bodyleft);
		Host.Frame (0.02f);
		Assert.Equal (-1.8f, digger.transform.localEulerAngles.y, 3);
		Touch (digger.Bodyright);
		Host.Frame (0.02f);
		Assert.Equal (0, digger.transform.localEulerAngles.y, 3);
		Touch (digger.shovekDown);
		Host.Frame (0.02f);
		Assert.Equal (0.7f, Joint (digger.Hand.transform), 3);
		Touch (digger.Arm2Up);
		Host.Frame (0.02f);
		Assert.Equal (-0.4f, Joint (digger.Arm2.transform), 3);
	}

	[Fact]
	public void TruckDrivesSixWheelsSteersAndTipsItsBed ()
	{
		TruckPower truck = Truck (true);
		WheelCollider[] wheels = { truck.RR1, truck.RL1, truck.RR2, truck.RL2, truck.FR, truck.FL };
		Host.Axes ["Vertical"] = 1;
		// Half right input scales the 30 degree steer angle to 15 on both front wheels.
		Host.Axes ["Horizontal"] = 0.5f;
		Host.KeysHeld.Add (KeyCode.Y);
		Host.Frame (0.02f);
		AssertDriven (100, 0, wheels);
		Assert.Equal (15, truck.FL.steerAngle);
		Assert.Equal (15, truck.FR.steerAngle);
		// Y tilts the bed joint at -0.25, H at 0.1, and the DumperDown touch below at 0.2.
		Assert.Equal (-0.25f, Joint (truck.truck), 3);
		Host.KeysHeld.Clear ();
		Host.KeysHeld.Add (KeyCode.H);
		Host.Frame (0.02f);
		Assert.Equal (0.1f, Joint (truck.truck), 3);

		Host.Clear ();
		truck = Truck (false);
		wheels = new[] { truck.RR1, truck.RL1, truck.RR2, truck.RL2, truck.FR, truck.FL };
		Host.Frame (0.02f);
		// Holding the truck's brake touch drives it at -100, in reverse, instead of only braking.
		AssertPedalHeldOnly (truck.brake, truck.left, -100, wheels);
		Touch (truck.right);
		Host.Frame (0.02f);
		// A right touch steers the full 30 degrees.
		Assert.Equal (30, truck.FL.steerAngle, 3);
		Touch (truck.DumperDown);
		Host.Frame (0.02f);
		Assert.Equal (0.2f, Joint (truck.truck), 3);
	}

	[Fact]
	public void TwoInputModesDriveNothingAndSpeedOverTheTopBrakes ()
	{
		caterpillarPower dozer = Dozer (true);
		ExcavatorPower digger = Excavator (true);
		TruckPower truck = Truck (true);
		// With both input modes on, forward input reaches no wheel, so torque and brake both stay
		// 0.
		dozer.TouchButton = digger.TouchButton = truck.TouchButton = true;
		Host.Axes ["Vertical"] = 1;
		Host.Frame (0.02f);
		AssertDriven (0, 0, dozer.FL, digger.FL, truck.FL);

		dozer.TouchButton = digger.TouchButton = truck.TouchButton = false;
		foreach (MonoBehaviour v in new MonoBehaviour[] { dozer, digger, truck })
			v.rigidbody.velocity = new Vector3 (0, 0, 11);
		Host.Frame (0.02f);
		AssertDriven (0, 50, dozer.FL, digger.FL, truck.FL);
	}

	[Fact]
	public void ParkedBrakeHoldsAllFourWheels ()
	{
		Brake brake = Add<Brake> ();
		// FL's brake is cleared first to show that the brake component sets it again. All four
		// wheels end up holding 80000.
		brake.FL.brakeTorque = 0;
		Host.Frame (0.02f);
		AssertDriven (0, 80000, brake.RR, brake.RL, brake.FR, brake.FL);
	}

	/// <summary>
	/// A ground box whose top is at y = 0, from x = -2 to 2.
	/// </summary>
	static GameObject Ground ()
	{
		GameObject ground = new GameObject ("ground");
		ground.AddComponent<BoxCollider> ();
		// A unit box scaled 4 by 1 by 4 and centred at y -0.5 spans y -1 to 0 and x -2 to 2.
		ground.transform.position = new Vector3 (0, -0.5f, 0);
		ground.transform.localScale = new Vector3 (4, 1, 4);
		return ground;
	}

	[Fact]
	public void AntiRollBarPushesAtGroundedWheelsOnly ()
	{
		AntiRollBar bar = Add<AntiRollBar> ();
		Rigidbody body = bar.gameObject.AddComponent<Rigidbody> ();
		Ground ();
		foreach (WheelCollider wheel in new[] { bar.WheelL, bar.WheelR })
			wheel.suspensionDistance = 0.5f;
		// WheelL sits over the ground at x -1. WheelR at x 10 is off the box, so only the left
		// wheel is grounded.
		bar.WheelL.transform.position = new Vector3 (-1, 0.6f, 0);
		bar.WheelR.transform.position = new Vector3 (10, 0.6f, 0);
		Host.Frame (0.02f);
		// The push shows up on the body as 80 upward velocity and none sideways.
		Assert.Equal (80, body.velocity.y, 2);
		Assert.Equal (0, body.velocity.x, 2);
	}

	[Fact]
	public void WheelTurnsSteersAndSitsOnTheGround ()
	{
		AIWheelScript wheel = Add<AIWheelScript> ();
		GameObject ground = Ground ();
		wheel.mywheelCollider.transform.position = new Vector3 (0, 0.55f, 0);
		// 120 rpm is two turns a second, or 720 degrees a second, so one 0.02 s frame rolls the
		// wheel 14.4 degrees. The steer angle of 20 shows up as a y rotation of 20.
		wheel.mywheelCollider.rpm = 120;
		wheel.mywheelCollider.steerAngle = 20;
		Host.Frame (0.02f);
		Assert.Equal (14.4f, wheel.transform.localEulerAngles.x, 3);
		Assert.Equal (20, wheel.transform.localEulerAngles.y, 3);
		// On the ground the wheel sits at y 0.5. With the ground switched off it drops to 0.45.
		Assert.Equal (0.5f, wheel.transform.position.y, 3);
		ground.SetActive (false);
		Host.Frame (0.02f);
		Assert.Equal (0.45f, wheel.transform.position.y, 3);
	}
}
