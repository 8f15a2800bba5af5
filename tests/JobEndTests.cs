/*
 * Runs the job-ending trigger components the way the game meets them. Each test adds a component,
 * steps frames, sends trigger messages with tagged colliders, then checks the "Job Completed!"
 * label, Time.timeScale and PlayerPrefs flags. The label is checked only after a further frame has
 * run past the deciding trigger. Completion pauses time until Done is clicked, and the flag it
 * writes depends on flags already set. DigInto is the scooping sequence that both dig-area tests
 * share.
 */
using UnityEngine;
using Xunit;

public class JobEndTests : GameTest
{
	[Fact]
	public void FirstJobEndsOnceEachBlockHasEntered ()
	{
		FirstMissionCompletion end = Add<FirstMissionCompletion> ();
		Host.Frame (0.02f);
		// Two FirstMissionBlocks entries and one FirstMissionBlocks1 are not enough: the job waits
		// for FirstMissionBlocks2 as well, so the label must still be missing after the next
		// frame.
		end.gameObject.SendMessage ("OnTriggerEnter", Tagged ("FirstMissionBlocks"));
		end.gameObject.SendMessage ("OnTriggerEnter", Tagged ("FirstMissionBlocks"));
		end.gameObject.SendMessage ("OnTriggerEnter", Tagged ("FirstMissionBlocks1"));
		Host.Frame (0.02f);
		Assert.DoesNotContain ("Job Completed!", Host.Labels);
		end.gameObject.SendMessage ("OnTriggerEnter", Tagged ("FirstMissionBlocks2"));
		Host.Frame (0.02f);
		Assert.Contains ("Job Completed!", Host.Labels);
		// Completion pauses the game with a time scale of 0. Clicking Done sets it back to 1,
		// hides firstMission and stores FMC = 1.
		Assert.Equal (0, Time.timeScale);
		Click (Done);
		Assert.Equal (1, Time.timeScale);
		Assert.False (end.firstMission.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("FMC"));
	}

	[Fact]
	public void TruckDirtEnteringTogetherEndsTheJob ()
	{
		SecondJobComp end = Add<SecondJobComp> ();
		Host.Frame (0.02f);
		// Two TruckDirt entries within one frame end this job.
		end.gameObject.SendMessage ("OnTriggerEnter", Tagged ("TruckDirt"));
		end.gameObject.SendMessage ("OnTriggerEnter", Tagged ("TruckDirt"));
		Host.Frame (0.02f);
		Assert.Contains ("Job Completed!", Host.Labels);
		Click (Done);
		Assert.Equal (1, PlayerPrefs.GetInt ("SMC"));
		// With no earlier flags set, Done marks SMC only, and FIMC stays 0.
		Assert.Equal (0, PlayerPrefs.GetInt ("FIMC"));
		Assert.False (end.Mission.activeSelf || end.truckDirt1.activeSelf || end.truckDirt2.activeSelf);
	}

	[Fact]
	public void RepeatedEndsMarkTheFifthAndFourthJobs ()
	{
		// With SMC and TMC already set, a completion writes a different flag: SecondJobComp now
		// sets FIMC, and trashDetector sets FOMC.
		PlayerPrefs.SetInt ("SMC", 1);
		PlayerPrefs.SetInt ("TMC", 1);
		SecondJobComp fifth = Add<SecondJobComp> ();
		trashDetector fourth = Add<trashDetector> ();
		Host.Frame (0.02f);
		fifth.gameObject.SendMessage ("OnTriggerEnter", Tagged ("TruckDirt"));
		Host.Frame (0.02f);
		Click (Done);
		Assert.Equal (1, PlayerPrefs.GetInt ("FIMC"));
		Assert.Equal (0, PlayerPrefs.GetInt ("FOMC"));
		// Switching off the finished SecondJobComp object leaves trashDetector as the only active
		// completion before the second Done click.
		fifth.gameObject.SetActive (false);
		fourth.gameObject.SendMessage ("OnTriggerEnter", Tagged ("ExcavatorDirt"));
		Host.Frame (0.02f);
		Click (Done);
		Assert.Equal (1, PlayerPrefs.GetInt ("FOMC"));
	}

	/// <summary>
	/// The hand in the area, then the excavator's scoop held down (H) for over 2 s.
	/// </summary>
	static void DigInto (MonoBehaviour area)
	{
		// A keyboard-driven excavator is needed because holding H on it, with the hand in mud, is
		// what sets PickDirt.
		VehicleTests.Excavator (true);
		Host.Frame (0.02f);
		Collider hand = Tagged ("ExcavatorHand");
		area.gameObject.SendMessage ("OnTriggerStay", hand);
		// OnTriggerStay with the ExcavatorHand collider sets HandInMud to 1, and OnTriggerExit
		// below puts it back to 0.
		Assert.Equal (1, PlayerPrefs.GetInt ("HandInMud"));
		Host.KeysHeld.Add (KeyCode.H);
		// 1.9 s of holding H is still under the 2 s threshold, so PickDirt stays 0. Another 0.2 s
		// (2.1 s in all) crosses it.
		Run (1.9f);
		Assert.Equal (0, PlayerPrefs.GetInt ("PickDirt"));
		Run (0.2f);
		Assert.Equal (1, PlayerPrefs.GetInt ("PickDirt"));
		// An extra frame runs while the hand is still in the area, before OnTriggerExit clears
		// HandInMud.
		Host.Frame (0.02f);
		area.gameObject.SendMessage ("OnTriggerExit", hand);
		Assert.Equal (0, PlayerPrefs.GetInt ("HandInMud"));
	}

	[Fact]
	public void DiggingInTheThirdJobAreaGrowsTheDirt ()
	{
		ThirdMissionComp area = Add<ThirdMissionComp> ();
		// handDirt starts hidden, so the later check shows that scooping here turns it on.
		area.handDirt.SetActive (false);
		DigInto (area);
		// The third area grows its dirt along y, to a scale of 15. The fourth area below grows it
		// along x, to 4.
		Assert.Equal (15, area.dirtSize.transform.localScale.y);
		Assert.True (area.handDirt.activeSelf);
	}

	[Fact]
	public void DiggingInTheFourthJobAreaGrowsTheDirt ()
	{
		FourthComp area = Add<FourthComp> ();
		area.handDirt.SetActive (false);
		DigInto (area);
		Assert.Equal (4, area.dirtSize.transform.localScale.x);
		Assert.True (area.handDirt.activeSelf);
	}

	[Fact]
	public void PickedDirtShowsInTheBucketInTurn ()
	{
		handpeak bucket = Add<handpeak> ();
		// Both bucket dirt objects start hidden and stay hidden while PickDirt is 0.
		bucket.ExcavatorDirt1.SetActive (false);
		bucket.ExcavatorDirt2.SetActive (false);
		Host.Frame (0.02f);
		Assert.False (bucket.ExcavatorDirt1.activeSelf);
		PlayerPrefs.SetInt ("PickDirt", 1);
		// With PickDirt at 1, ExcavatorDirt1 appears on the next frame and ExcavatorDirt2 one
		// frame later, not both at once.
		Host.Frame (0.02f);
		Assert.True (bucket.ExcavatorDirt1.activeSelf);
		Assert.False (bucket.ExcavatorDirt2.activeSelf);
		Host.Frame (0.02f);
		Assert.True (bucket.ExcavatorDirt2.activeSelf);
	}

	[Fact]
	public void DirtInTheContainerEndsTheJob ()
	{
		trashDetector container = Add<trashDetector> ();
		Host.Frame (0.02f);
		container.gameObject.SendMessage ("OnTriggerEnter", Tagged ("ExcavatorDirt"));
		// ExcavatorDirt entering hides both bucket dirt objects straight away, before any frame
		// runs.
		Assert.False (container.ExcavatorDirt1.activeSelf || container.ExcavatorDirt2.activeSelf);
		Host.Frame (0.02f);
		Assert.Equal (0, Time.timeScale);
		Assert.Contains ("Job Completed!", Host.Labels);
		Click (Done);
		Assert.Equal (1, Time.timeScale);
		// Starting with no flags, the container's Done click stores TMC = 1 and leaves FOMC at 0,
		// unlike the repeated case above.
		Assert.Equal (1, PlayerPrefs.GetInt ("TMC"));
		Assert.Equal (0, PlayerPrefs.GetInt ("FOMC"));
		Assert.False (container.firstMission.activeSelf);
	}

	[Fact]
	public void TriggersIgnoreOtherTags ()
	{
		// Six trigger components share one Stone collider. OpenBarrie gets a ConfigurableJoint on
		// its barrier, since the last assertion reads that joint's angular velocity.
		MonoBehaviour[] triggers = { Add<FirstMissionCompletion> (), Add<SecondJobComp> (), Add<trashDetector> (), Add<ThirdMissionComp> (), Add<FourthComp> (), Add<OpenBarrie> () };
		ConfigurableJoint joint = ((OpenBarrie)triggers [5]).barrier.gameObject.AddComponent<ConfigurableJoint> ();
		Host.Frame (0.02f);
		Collider stone = Tagged ("Stone");
		foreach (MonoBehaviour trigger in triggers) {
			// Each component gets both an enter and a stay message. Neither event may react to
			// this tag: no completion, no pause, no HandInMud and no barrier turn.
			trigger.gameObject.SendMessage ("OnTriggerEnter", stone);
			trigger.gameObject.SendMessage ("OnTriggerStay", stone);
		}
		Host.Frame (0.02f);
		Assert.DoesNotContain ("Job Completed!", Host.Labels);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (0, PlayerPrefs.GetInt ("HandInMud"));
		Assert.Equal (0, joint.targetAngularVelocity.x);
	}
}
