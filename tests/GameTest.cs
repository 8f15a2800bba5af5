using UnityEngine;
using Xunit;

// The engine stand-in is static, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene with no saved prefs, at 1280x720 and normal time.
/// </summary>
public abstract class GameTest
{
	protected static readonly Rect Next = new Rect (0.58f, 0.72f, 0.16f, 0.058f);
	protected static readonly Rect Done = new Rect (0.58f, 0.72f, 0.16f, 0.052f);

	protected GameTest ()
	{
		Host.Clear ();
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Screen.width = 1280;
		Screen.height = 720;
	}

	/// <summary>
	/// Adds the script on an object of its own, its UnityEngine fields wired.
	/// </summary>
	protected static T Add<T> () where T : MonoBehaviour
	{
		return Host.Wire (new GameObject (typeof (T).Name).AddComponent<T> ());
	}

	protected static void Run (float seconds)
	{
		for (int i = 0; i < Mathf.RoundToInt (seconds / 0.02f); i++)
			Host.Frame (0.02f);
	}

	/// <summary>
	/// Clicks the middle of a rect given in fractions of the screen, and runs that frame.
	/// </summary>
	protected static void Click (Rect r)
	{
		Host.Click = new Vector2 ((r.x + r.width / 2) * Screen.width, (r.y + r.height / 2) * Screen.height);
		Host.Frame (0.02f);
	}

	/// <summary>
	/// Holds one touch on the middle of a touch button.
	/// </summary>
	protected static void Touch (GUITexture button, TouchPhase phase = TouchPhase.Stationary)
	{
		Rect r = button.pixelInset;
		Host.Touches.Clear ();
		Host.Touches.Add (new Touch { phase = phase, position = new Vector2 (r.x + r.width / 2, r.y + r.height / 2) });
	}

	/// <summary>
	/// A tagged object with a collider, to send into a trigger.
	/// </summary>
	protected static Collider Tagged (string tag)
	{
		GameObject o = new GameObject (tag);
		o.tag = tag;
		return o.AddComponent<BoxCollider> ();
	}
}
