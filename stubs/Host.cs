// The host side of the Unity stand-in: what Unity's player does for these scripts, and no more.
// It keeps the running scene, runs one frame, wires a script's empty fields with blank objects,
// takes input and reports what the scripts drew and asked for. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();

		// Input that the host sets; KeysDown, MouseDown and Click last one frame.
		public static readonly Dictionary<string, float> Axes = new Dictionary<string, float> ();
		public static readonly HashSet<KeyCode> KeysHeld = new HashSet<KeyCode> ();
		public static readonly HashSet<KeyCode> KeysDown = new HashSet<KeyCode> ();
		public static bool MouseDown;
		public static readonly List<Touch> Touches = new List<Touch> ();
		public static Vector2? Click;

		// Output: what GUI drew in the last frame, and what was asked of Application.
		public static readonly List<string> Labels = new List<string> ();
		public static readonly List<string> Textures = new List<string> ();
		public static object LevelAsked;
		public static readonly List<string> Urls = new List<string> ();
		public static readonly List<string> Screenshots = new List<string> ();

		/// <summary>
		/// Runs one frame of the given length: Awake and Start where due, then FixedUpdate (not
		/// while Time.timeScale is 0), Update, LateUpdate and OnGUI of each enabled behaviour on an
		/// active object.
		/// </summary>
		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Labels.Clear ();
			Textures.Clear ();
			foreach (MonoBehaviour b in Behaviours ())
				if (b.gameObject.activeSelf && !b.awoken) {
					b.awoken = true;
					Call (b, "Awake", null);
				}
			foreach (MonoBehaviour b in Behaviours ())
				if (b.gameObject.activeSelf && b.enabled && !b.started) {
					b.started = true;
					Call (b, "Start", null);
				}
			foreach (string step in new[] { "FixedUpdate", "Update", "LateUpdate", "OnGUI" })
				if (step != "FixedUpdate" || Time.timeScale != 0)
					foreach (MonoBehaviour b in Behaviours ())
						if (b.gameObject.activeSelf && b.enabled && b.started)
							Call (b, step, null);
			KeysDown.Clear ();
			MouseDown = false;
			Click = null;
		}

		/// <summary>
		/// Gives each empty public field of the script whose type is a UnityEngine type, other than
		/// a script, a new blank object named after the field.
		/// </summary>
		public static T Wire<T> (T script) where T : MonoBehaviour
		{
			foreach (FieldInfo field in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
				Type type = field.FieldType;
				if (field.GetValue (script) != null || type.Assembly != typeof (Host).Assembly || typeof (MonoBehaviour).IsAssignableFrom (type))
					continue;
				object value;
				if (type == typeof (GameObject))
					value = new GameObject (field.Name);
				else if (type == typeof (Transform))
					value = new GameObject (field.Name).transform;
				else if (typeof (Component).IsAssignableFrom (type))
					value = new GameObject (field.Name).AddComponent (type);
				else if (type == typeof (GUISkin))
					value = new GUISkin { name = field.Name, customStyles = Enumerable.Range (0, 21).Select (i => new GUIStyle ()).ToArray () };
				else {
					value = Activator.CreateInstance (type);
					if (value is Object)
						((Object)value).name = field.Name;
				}
				field.SetValue (script, value);
			}
			return script;
		}

		/// <summary>
		/// Empties the scene, the input and the output, for the next level or the next test.
		/// </summary>
		public static void Clear ()
		{
			objects.Clear ();
			Axes.Clear ();
			KeysHeld.Clear ();
			KeysDown.Clear ();
			MouseDown = false;
			Touches.Clear ();
			Click = null;
			Labels.Clear ();
			Textures.Clear ();
			LevelAsked = null;
			Urls.Clear ();
			Screenshots.Clear ();
		}

		/// <summary>
		/// Each step takes its own list; the callers check activeSelf at each call, since a script
		/// may deactivate an object during a step.
		/// </summary>
		static List<MonoBehaviour> Behaviours ()
		{
			return objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
		}

		internal static void Call (MonoBehaviour behaviour, string methodName, object value)
		{
			MethodInfo method = behaviour.GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method != null)
				method.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, method.GetParameters ().Length == 0 ? null : new[] { value }, null);
		}
	}
}
