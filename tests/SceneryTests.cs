/*
 * Checks scenery and support components: signal lights, the barrier gate, the store banner, the
 * screenshot key, terrain raising and the unsupported saved-state client. Each test adds the
 * component, advances time or sends a Unity message, then reads light intensities, joint velocity,
 * opened links, screenshot names or thrown exceptions.
 */
using System;
using GooglePlayGames.Native;
using UnityEngine;
using Xunit;

public class SceneryTests : GameTest
{
	[Fact]
	public void SignalLightsBlinkEverySecond ()
	{
		DoubleSignal signal = Add<DoubleSignal> ();
		Run (0.5f);
		// At 0.5 s both lights are at 8, at 1.5 s both are 0, and at 2.2 s they are lit again, so
		// each state lasts about one second.
		Assert.Equal (8, signal.light1.intensity);
		Assert.Equal (8, signal.light2.intensity);
		Run (1);
		Assert.Equal (0, signal.light1.intensity);
		Assert.Equal (0, signal.light2.intensity);
		Run (0.7f);
		Assert.Equal (8, signal.light1.intensity);
	}

	[Fact]
	public void BarrierTurnsWhileAPlayerBodyIsInside ()
	{
		OpenBarrie gate = Add<OpenBarrie> ();
		ConfigurableJoint joint = gate.barrier.gameObject.AddComponent<ConfigurableJoint> ();
		Host.Frame (0.02f);
		Collider body = Tagged ("PlayerBody");
		gate.gameObject.SendMessage ("OnTriggerEnter", body);
		Assert.Equal (-0.5f, joint.targetAngularVelocity.x);
		// An exit by a collider with another tag leaves the gate turning at -0.5. Only the
		// PlayerBody leaving stops it at 0.
		gate.gameObject.SendMessage ("OnTriggerExit", Tagged ("TruckDirt"));
		Assert.Equal (-0.5f, joint.targetAngularVelocity.x);
		gate.gameObject.SendMessage ("OnTriggerExit", body);
		Assert.Equal (0, joint.targetAngularVelocity.x);
	}

	[Fact]
	public void BannerClickOpensTheStore ()
	{
		OnMouseDownBanner banner = Add<OnMouseDownBanner> ();
		Host.Frame (0.02f);
		banner.gameObject.SendMessage ("OnMouseDown");
		// Assert.Single shows that one click opens exactly one link.
		Assert.StartsWith ("https://play.google.com/store/apps/details", Assert.Single (Host.Urls));
	}

	[Fact]
	public void GTakesNumberedScreenshots ()
	{
		Add<takeScreenShot> ();
		Host.Frame (0.02f);
		Assert.Empty (Host.Screenshots);
		// Each G press makes one screenshot, numbered from 0 and named with the 640X1136 size that
		// Screen then reports.
		for (int i = 0; i < 2; i++) {
			Host.KeysDown.Add (KeyCode.G);
			Host.Frame (0.02f);
		}
		Assert.Equal (new[] { "ScreenShot-640X1136-0.png", "ScreenShot-640X1136-1.png" }, Host.Screenshots);
		Assert.Equal (640, Screen.width);
		Assert.Equal (1136, Screen.height);
	}

	[Fact]
	public void TerrainIsRaisedToTheTopAtStart ()
	{
		TerrainModifier modifier = Add<TerrainModifier> ();
		// A 3 by 3 heightmap keeps the check small. Every one of its nine heights must reach 1,
		// the top of the terrain's normalised height range.
		TerrainData data = new TerrainData { heightmapResolution = 3 };
		modifier.myterrain.terrainData = data;
		Host.Frame (0.02f);
		foreach (float height in data.GetHeights (0, 0, 3, 3))
			Assert.Equal (1, height);
	}

	[Fact]
	public void UnsupportedSavedStateThrowsWithItsMessage ()
	{
		UnsupportedAppStateClient client = new UnsupportedAppStateClient ("no saved state");
		// Both calls throw NotImplementedException carrying the message passed to the constructor,
		// and a null message is refused at construction.
		Assert.Equal ("no saved state", Assert.Throws<NotImplementedException> (() => client.LoadState (0, null)).Message);
		Assert.Equal ("no saved state", Assert.Throws<NotImplementedException> (() => client.UpdateState (0, new byte[1], null)).Message);
		Assert.Throws<ArgumentNullException> (() => new UnsupportedAppStateClient (null));
	}
}
