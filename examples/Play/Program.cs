// The start: plays Unity's part for the game's opening on the stand-in of Unity in stubs/. It
// builds the title scene, taps, builds the name scene, types the name from its argument and
// presses Continue, then builds the tutorial part of GamePlay1 and runs it until the first
// tutorial page shows. It prints each level asked for and each new label drawn.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Play
{
	static readonly HashSet<string> printed = new HashSet<string> ();

	/// <summary>
	/// Runs up to the given number of frames, stopping once a level is asked for.
	/// </summary>
	static object Run (int frames)
	{
		for (int i = 0; i < frames && Host.LevelAsked == null; i++) {
			Host.Frame (0.02f);
			foreach (string label in Host.Labels)
				if (printed.Add (label))
					Console.WriteLine (label);
		}
		if (Host.LevelAsked != null)
			Console.WriteLine ("Level asked: " + Host.LevelAsked);
		return Host.LevelAsked;
	}

	static void Main (string[] args)
	{
		string name = args.Length > 0 ? args [0] : "";

		Host.Wire (new GameObject ("Title").AddComponent<TapTC> ());
		Run (5);
		Host.MouseDown = true;
		Run (5);

		Host.Clear ();
		Getname getname = Host.Wire (new GameObject ("GetName").AddComponent<Getname> ());
		getname.getName.AddComponent<Text> ().text = name;
		Run (1);
		getname.ContBtn.onClick.Invoke ();
		if (Run (5) == null) {
			Console.WriteLine ("Still on level GetName");
			return;
		}

		Host.Clear ();
		GamePlayGUI gui = Host.Wire (new GameObject ("GamePlayGUI").AddComponent<GamePlayGUI> ());
		CameraConrol cameras = Host.Wire (new GameObject ("CameraConrol").AddComponent<CameraConrol> ());
		cameras.GPGObjExcavator = gui;
		cameras.mainView2.gameObject.AddComponent<SmoothFollow> ().enabled = false;
		Host.Wire (new GameObject ("GAmeNAme").AddComponent<GAmeNAme> ());
		for (int i = 0; i < 1000 && !Host.Labels.Contains ("Welcome! " + name); i++)
			Run (1);
	}
}
