/*
 * Covers the title, name-entry and intro screens and the tutorial camera. Tests step time with Run
 * and Host.Frame and feed mouse, touch or button input. They then check sounds, shown objects,
 * drawn textures, the level asked for and PlayerPrefs values. The saved-name test relies on
 * PlayerPrefs outliving Host.Clear.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TitleTests : GameTest
{
	[Fact]
	public void TitlePromptBlinksAndAClickLoadsTheNameScreen ()
	{
		TapTC title = Add<TapTC> ();
		Host.Frame (0.02f);
		Assert.True (title.sound.isPlaying);
		// The tap prompt is hidden at 0.52 s and shown again by 1.04 s, so it blinks about every
		// half second.
		Run (0.5f);
		Assert.False (title.tapObj.activeSelf);
		Run (0.52f);
		Assert.True (title.tapObj.activeSelf);
		Assert.Null (Host.LevelAsked);

		// Nothing loads without input. A mouse press then asks for GetName and draws the loading
		// texture.
		Host.MouseDown = true;
		Host.Frame (0.02f);
		Assert.Equal ("GetName", Host.LevelAsked);
		Assert.Contains ("loading", Host.Textures);
	}

	[Fact]
	public void TitleCountsATouchUnlessItEnded ()
	{
		TapTC title = Add<TapTC> ();
		// A touch in the Ended phase is ignored for a full 0.1 s. Switching it to Began plays the
		// effect sound and loads GetName.
		Host.Touches.Add (new Touch { phase = TouchPhase.Ended });
		Run (0.1f);
		Assert.Null (Host.LevelAsked);

		Host.Touches [0] = new Touch { phase = TouchPhase.Began };
		Host.Frame (0.02f);
		Assert.True (title.effect.isPlaying);
		Assert.Equal ("GetName", Host.LevelAsked);
	}

	[Fact]
	public void ContinueSavesTheNameAndASavedNameSkipsTheScreen ()
	{
		Getname screen = Add<Getname> ();
		screen.getName.AddComponent<Text> ().text = "Alex";
		Host.Frame (0.02f);
		screen.ContBtn.onClick.Invoke ();
		Assert.Equal ("Alex", PlayerPrefs.GetString ("UserEnteredName"));
		Assert.Equal (1, PlayerPrefs.GetInt ("NameEntered"));
		Assert.Equal ("GamePlay1", Host.LevelAsked);

		// Host.Clear keeps PlayerPrefs, so a new Getname sees NameEntered = 1 and goes to
		// GamePlay1 without any click.
		Host.Clear ();
		Add<Getname> ();
		Host.Frame (0.02f);
		Assert.Equal ("GamePlay1", Host.LevelAsked);
	}

	[Fact]
	public void ContinueWithAnEmptyNameDoesNothing ()
	{
		Getname screen = Add<Getname> ();
		// A Text with no text set counts as an empty name: the click saves nothing, loads nothing
		// and draws no loading texture.
		screen.getName.AddComponent<Text> ();
		Host.Frame (0.02f);
		screen.ContBtn.onClick.Invoke ();
		Host.Frame (0.02f);
		Assert.Null (Host.LevelAsked);
		Assert.Equal (0, PlayerPrefs.GetInt ("NameEntered"));
		Assert.DoesNotContain ("loading", Host.Textures);
	}

	[Fact]
	public void GameTitleLoopsItsMusicAndShowsUntilNameOff ()
	{
		GAmeNAme title = Add<GAmeNAme> ();
		Host.Frame (0.02f);
		Assert.True (title.musics.isPlaying && title.musics.loop);
		Assert.Contains ("gameNAME", Host.Textures);
		// Setting NameOFF to 1 hides the gameNAME texture from the next frame on.
		PlayerPrefs.SetInt ("NameOFF", 1);
		Host.Frame (0.02f);
		Assert.DoesNotContain ("gameNAME", Host.Textures);
	}

	[Fact]
	public void IntroEndsAfterNineteenSecondsAndTimeRuns ()
	{
		disableAnimation intro = Add<disableAnimation> ();
		intro.introCam.SetActive (false);
		intro.GUIObj.SetActive (false);
		intro.camerController1.SetActive (false);
		// At time scale 0.5, runs of 37.8 s and 38.2 s put game time near 18.9 s and 19.1 s,
		// either side of the intro's nineteen-second end.
		Time.timeScale = 0.5f;
		Run (37.8f);
		Assert.True (intro.animation.activeSelf);
		Run (0.4f);
		Assert.False (intro.animation.activeSelf);
		// Ending the intro turns the intro camera, GUI object and camera controller back on and
		// resets the time scale to 1.
		Assert.True (intro.introCam.activeSelf && intro.GUIObj.activeSelf && intro.camerController1.activeSelf);
		Assert.Equal (1, Time.timeScale);
		// A job's completion pause holds under the intro's switch.
		trashDetector end = Add<trashDetector> ();
		Host.Frame (0.02f);
		end.gameObject.SendMessage ("OnTriggerEnter", Tagged ("ExcavatorDirt"));
		Run (0.1f);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void TutorialCameraFollowsEachTargetInTurn ()
	{
		CameraConrol cameras = Add<CameraConrol> ();
		SmoothFollow follow = cameras.mainView2.gameObject.AddComponent<SmoothFollow> ();
		follow.enabled = false;
		// The follow script turns on between 2.9 s and 3.1 s.
		Run (2.9f);
		Assert.False (follow.enabled);
		Run (0.2f);
		Assert.True (follow.enabled);
		Run (9.8f);
		// FirstInst is 1 at 12.9 s and back to 0 by 13.4 s.
		Assert.Equal (1, PlayerPrefs.GetInt ("FirstInst"));
		Run (0.5f);
		Assert.Equal (0, PlayerPrefs.GetInt ("FirstInst"));

		// Moving secondTarget far away shows where the camera settles: x past 99, more than 4.9
		// high and more than 9.9 behind on z.
		cameras.secondTarget.position = new Vector3 (100, 0, 0);
		// Clearing SecInst starts the second stage. After 6.9 s the camera follows secondTarget
		// with SecInstBool set, and 0.2 s later SecInstBool is back to 0.
		PlayerPrefs.SetInt ("SecInst", 0);
		Run (6.9f);
		Assert.Same (cameras.secondTarget, follow.target);
		Assert.Equal (1, PlayerPrefs.GetInt ("SecInstBool"));
		Vector3 seen = cameras.mainView2.transform.position;
		Assert.True (seen.x > 99 && seen.y > 4.9f && seen.z < -9.9f);
		Run (0.2f);
		Assert.Equal (0, PlayerPrefs.GetInt ("SecInstBool"));

		// Clearing thirdInst likewise switches the camera to thirdTarget within 7.2 s, with
		// thirdInstBool at 0 by then.
		PlayerPrefs.SetInt ("thirdInst", 0);
		Run (7.2f);
		Assert.Same (cameras.thirdTarget, follow.target);
		Assert.Equal (0, PlayerPrefs.GetInt ("thirdInstBool"));
	}
}
