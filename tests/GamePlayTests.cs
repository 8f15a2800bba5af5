using UnityEngine;
using Xunit;

public class GamePlayTests : GameTest
{
	static readonly Rect Home = new Rect (0.9f, 0.265f, 0.09f, 0.115f);
	static readonly Rect Jobs = new Rect (0.17f, 0.215f, 0.1f, 0.14f);
	static readonly Rect Card = new Rect (0.325f, 0.38f, 0.33f, 0.25f);
	static readonly Rect Hydraulics = new Rect (0.9f, 0.4f, 0.09f, 0.115f);
	static readonly Rect Vehicle = new Rect (0.01f, 0.17f, 0.09f, 0.13f);
	static readonly Rect View = new Rect (0.01f, 0.02f, 0.09f, 0.13f);

	/// <summary>
	/// The play scene past the tutorial: the last three pages closed with Next.
	/// </summary>
	static GamePlayGUI Playing (GamePlayGUI gui)
	{
		// Both flags are set before the first frame. With them, three Next clicks leave the
		// tutorial, against five in the full run below.
		PlayerPrefs.SetInt ("FirstInst", 1);
		PlayerPrefs.SetInt ("SecInstBool", 1);
		Host.Frame (0.02f);
		Click (Next);
		Click (Next);
		Click (Next);
		return gui;
	}

	/// <summary>
	/// VehicalChang with the three vehicles' scripts on inactive objects.
	/// </summary>
	static VehicalChang Vehicles (GamePlayGUI gui)
	{
		// The vehicles start inactive with a Brake each, so the test can see which one a switch
		// wakes and releases.
		VehicalChang change = Add<VehicalChang> ();
		change.GPGObjExcavator = gui;
		gui.vehicalChangeOBJ = change;
		foreach (GameObject v in new[] { change.crane, change.cater, change.truck }) {
			v.SetActive (false);
			v.AddComponent<Brake> ();
		}
		change.crane.AddComponent<ExcavatorPower> ();
		change.cater.AddComponent<caterpillarPower> ();
		change.truck.AddComponent<TruckPower> ();
		return change;
	}

	[Fact]
	public void TutorialPagesGreetThePlayerAndLeadIntoPlay ()
	{
		PlayerPrefs.SetString ("UserEnteredName", "Alex");
		GamePlayGUI gui = Add<GamePlayGUI> ();
		// CameraConrol drives the timed tutorial flags and turns a SmoothFollow on, so one is
		// added, switched off.
		Add<CameraConrol> ().mainView2.gameObject.AddComponent<SmoothFollow> ().enabled = false;
		// 14 s is past the point, near 13.4 s in the camera test, where CameraConrol has set and
		// then cleared FirstInst.
		Run (14);
		Assert.Contains ("Welcome! Alex", Host.Labels);
		Assert.Equal (0, Time.timeScale);
		Assert.False (gui.powerButtons.activeSelf);

		Click (Next);
		// 7.2 s is past the 7.1 s the camera test takes to set and clear SecInstBool.
		Run (7.2f);
		Assert.Contains ("out. Now I am the only employee.", Host.Labels);
		Click (Next);
		Run (7.2f);
		Assert.Contains ("General Controls", Host.Labels);
		Click (Next);
		Assert.Contains ("Race Pedal", Host.Labels);
		Click (Next);
		Assert.Contains ("Need a Job?", Host.Labels);
		Click (Next);
		Assert.Equal (1, Time.timeScale);
		Assert.True (gui.powerButtons.activeSelf && gui.carterCamera.activeSelf && gui.clickable);
		Assert.False (gui.mainCamera.enabled);
		Assert.Equal (1, PlayerPrefs.GetInt ("SwitchCar"));
		Assert.Equal (1, PlayerPrefs.GetInt ("NameOFF"));
		Host.Frame (0.02f);
		Assert.Empty (Host.Labels);
		Assert.Contains ("miniMapBack", Host.Textures);
	}

	[Fact]
	public void HomeScreenPausesClosesReloadsAndShares ()
	{
		Playing (Add<GamePlayGUI> ());
		Click (Home);
		Assert.Equal (0, Time.timeScale);
		Assert.Contains ("homeScreen", Host.Textures);
		// The first of these opens the share page and the second the store search, in that order.
		Click (new Rect (0.18f, 0.45f, 0.08f, 0.14f));
		Click (new Rect (0.38f, 0.45f, 0.08f, 0.14f));
		Assert.Equal (2, Host.Urls.Count);
		Assert.StartsWith ("http://www.facebook.com/sharer.php", Host.Urls [0]);
		Assert.StartsWith ("https://play.google.com/store/search", Host.Urls [1]);
		// The reload button asks for the current level, so a known index is set to check it.
		Application.loadedLevel = 3;
		Click (new Rect (0.91f, 0.2f, 0.075f, 0.115f));
		Assert.Equal (3, Host.LevelAsked);
		Assert.Equal (1, Time.timeScale);
		Click (new Rect (0.91f, 0.025f, 0.075f, 0.115f));
		Assert.Equal (1, Time.timeScale);
		Host.Frame (0.02f);
		Assert.DoesNotContain ("homeScreen", Host.Textures);
	}

	[Fact]
	public void JobsOpenInTurnOnceThePreviousJobIsDone ()
	{
		GamePlayGUI gui = Playing (Add<GamePlayGUI> ());
		GameObject[] missions = { gui.firstmission, gui.secmission, gui.thirdmission, gui.fourthmission, gui.fifthmission };
		GameObject[] directions = { gui.firstmissiondir, gui.secmissiondir, gui.thirdmissiondir, gui.fourthmissiondir, gui.fifthmissiondir };
		// The flag each job waits on. Job 1 has none, so null.
		string[] done = { null, "FMC", "SMC", "TMC", "FOMC" };
		// Switched off so the final assert shows that a job turns them back on.
		foreach (GameObject o in new[] { gui.truckDirt, gui.truckDirt2 })
			o.SetActive (false);
		for (int job = 1; job <= 5; job++) {
			// Deactivated first, so the card's activation can be seen.
			missions [job - 1].SetActive (false);
			Click (Home);
			Click (Jobs);
			if (job > 1)
				Click (new Rect (0.7f, 0.45f, 0.08f, 0.11f));
			Run (0.2f);
			if (job > 1) {
				// With the previous job's flag unset, the card must not open this job. Once the
				// flag is set, the next click does.
				Click (Card);
				Assert.False (missions [job - 1].activeSelf);
				PlayerPrefs.SetInt (done [job - 1], 1);
			}
			Click (Card);
			Assert.True (missions [job - 1].activeSelf && directions [job - 1].activeSelf);
			Host.Frame (0.02f);
			// For example, job 3 shows "Job# 03".
			Assert.Contains ("Job# 0" + job, Host.Labels);
			Assert.Equal (0, Time.timeScale);
			Click (Next);
			Assert.Equal (1, Time.timeScale);
		}
		Assert.True (gui.truckDirt.activeSelf && gui.truckDirt2.activeSelf);

		// With all five done, this other button leads back to a card that reopens job four.
		gui.fourthmission.SetActive (false);
		Click (Home);
		Click (Jobs);
		Click (new Rect (0.2f, 0.45f, 0.08f, 0.11f));
		Run (0.2f);
		Click (Card);
		Assert.True (gui.fourthmission.activeSelf);
	}

	[Fact]
	public void HydraulicsToggleForTheVehicleInControl ()
	{
		GamePlayGUI gui = Add<GamePlayGUI> ();
		Vehicles (gui);
		// Truck hydraulics toggle this collider's enabled state.
		gui.Truck.AddComponent<BoxCollider> ();
		Playing (gui);
		// The first vehicle in control is Cater, so this opens Cater's hydraulics.
		Click (Hydraulics);
		Assert.True (gui.CaterHydraulics.activeSelf);
		Assert.False (gui.CraneHydraulics.activeSelf || gui.TruckHydraulics.activeSelf || gui.CaterB.activeSelf);
		Click (Hydraulics);
		Assert.False (gui.CaterHydraulics.activeSelf);
		Assert.True (gui.CaterB.activeSelf);

		// Two clicks go Cater, Crane, Truck.
		Click (Vehicle);
		Click (Vehicle);
		Click (Hydraulics);
		Assert.True (gui.TruckHydraulics.activeSelf);
		Assert.False (gui.CaterHydraulics.activeSelf || gui.TruckB.activeSelf || gui.Truck.GetComponent<BoxCollider> ().enabled);
		Click (Hydraulics);
		Assert.False (gui.TruckHydraulics.activeSelf);
		Assert.True (gui.TruckB.activeSelf && gui.Truck.GetComponent<BoxCollider> ().enabled);
	}

	static void AssertInControl (VehicalChang change, string name)
	{
		Assert.Equal (name, change.vehicalInControl);
		Assert.Equal (name == "Cater", change.caterCamera.activeSelf && change.powerButtonCater.activeSelf);
		Assert.Equal (name == "Crane", change.craneCamera.activeSelf && change.powerButtonCrane.activeSelf);
		Assert.Equal (name == "Truck", change.truckCamera.activeSelf && change.powerButtonTruck.activeSelf);
		Assert.Equal (name == "Cater", change.cater.GetComponent<caterpillarPower> ().enabled && !change.cater.GetComponent<Brake> ().enabled);
		Assert.Equal (name == "Crane", change.crane.GetComponent<ExcavatorPower> ().enabled && !change.crane.GetComponent<Brake> ().enabled);
		Assert.Equal (name == "Truck", change.truck.GetComponent<TruckPower> ().enabled && !change.truck.GetComponent<Brake> ().enabled);
	}

	[Fact]
	public void VehicleButtonAndTimedCycleSwitchControl ()
	{
		GamePlayGUI gui = Add<GamePlayGUI> ();
		VehicalChang change = Vehicles (gui);
		// Before Playing the GUI is not clickable, so the click leaves Cater in control.
		Host.Frame (0.02f);
		Click (Vehicle);
		Assert.Equal ("Cater", change.vehicalInControl);

		Playing (gui);
		Click (Vehicle);
		AssertInControl (change, "Crane");
		Click (Vehicle);
		AssertInControl (change, "Truck");
		Click (Vehicle);
		AssertInControl (change, "Cater");

		// The timed cycle moves on once a second and stops back at Cater. Two more seconds leave
		// it there.
		Run (1);
		AssertInControl (change, "Cater");
		Run (1);
		AssertInControl (change, "Crane");
		Run (1);
		AssertInControl (change, "Truck");
		Run (1);
		AssertInControl (change, "Cater");
		Run (2);
		AssertInControl (change, "Cater");
	}

	[Fact]
	public void CameraButtonCyclesTheViewsOnceClickable ()
	{
		GamePlayGUI gui = Add<GamePlayGUI> ();
		VehicalCameraController views = Add<VehicalCameraController> ();
		views.GPGObjExcavator = gui;
		// Before Playing the click changes nothing, and mainView stays shown.
		Host.Frame (0.02f);
		Click (View);
		Host.Frame (0.02f);
		Assert.True (views.mainView.activeSelf);

		Playing (gui);
		// The order a view click steps through, starting after mainView.
		GameObject[] order = { views.cockpitView, views.diggingView, views.roofview, views.mainView };
		foreach (GameObject shown in order) {
			Click (View);
			Host.Frame (0.02f);
			foreach (GameObject view in order)
				Assert.Equal (view == shown, view.activeSelf);
		}
	}
}
