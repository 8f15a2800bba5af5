// Stand-in of Unity's engine services (Time, Screen, Input, Application, PlayerPrefs, Debug, GUI):
// only the members that the game's scripts call. Input reads what the host set, and Application
// and GUI report to the host what was asked and drawn. PlayerPrefs is kept in memory. Not Unity's
// code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
		public static float fixedDeltaTime { get; set; } = 0.02f;
	}

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;

		public static void SetResolution (int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public enum KeyCode
	{
		G,
		H,
		I,
		J,
		K,
		U,
		Y
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public TouchPhase phase { get; set; }
		public Vector2 position { get; set; }
	}

	public static class Input
	{
		public static float GetAxis (string axisName)
		{
			float value;
			return Host.Axes.TryGetValue (axisName, out value) ? value : 0;
		}

		public static bool GetKey (KeyCode key)
		{
			return Host.KeysHeld.Contains (key);
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return Host.KeysDown.Contains (key);
		}

		public static bool GetMouseButtonDown (int button)
		{
			// Only button 0 can report a press in this stub; Unity also reports buttons 1 and 2.
			return button == 0 && Host.MouseDown;
		}

		public static Touch[] touches { get { return Host.Touches.ToArray (); } }

		public static int touchCount { get { return Host.Touches.Count; } }

		public static Touch GetTouch (int index)
		{
			return Host.Touches [index];
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; set; }

		public static void LoadLevel (string name)
		{
			Host.LevelAsked = name;
		}

		public static void LoadLevel (int index)
		{
			Host.LevelAsked = index;
		}

		public static void OpenURL (string url)
		{
			Host.Urls.Add (url);
		}

		public static void CaptureScreenshot (string filename, int superSize)
		{
			// superSize is ignored here; Unity scales the capture's resolution by it.
			Host.Screenshots.Add (filename);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			object value;
			return values.TryGetValue (key, out value) && value is int ? (int)value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		public static string GetString (string key, string defaultValue = "")
		{
			object value;
			return values.TryGetValue (key, out value) && value is string ? (string)value : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			values [key] = value;
		}

		/// <summary>
		/// Does nothing here; Unity writes the prefs to disk.
		/// </summary>
		public static void Save ()
		{
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public class GUIStyle
	{
		public int fontSize { get; set; }
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles { get; set; }
	}

	public static class GUI
	{
		public static void DrawTexture (Rect position, Texture image)
		{
			Host.Textures.Add (image.name);
		}

		public static void Label (Rect position, string text, GUIStyle style)
		{
			Host.Labels.Add (text);
		}

		/// <summary>
		/// True for the first button in a frame whose rect holds the pending click, which it uses
		/// up.
		/// </summary>
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			if (Host.Click == null || !position.Contains (Host.Click.Value))
				return false;
			Host.Click = null;
			return true;
		}
	}
}
