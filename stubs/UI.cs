// Stand-in of Unity's UI types (UnityEngine.UI Button and Text, UnityEngine.Events UnityEvent):
// only the members that the game's scripts call. The host presses a button with
// onClick.Invoke(). Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction ();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction> ();

		public void AddListener (UnityAction call)
		{
			listeners.Add (call);
		}

		public void Invoke ()
		{
			foreach (UnityAction call in listeners.ToArray ())
				call ();
		}
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class Button : Behaviour
	{
		public UnityEvent onClick { get; } = new UnityEvent ();
	}

	public class Text : Behaviour
	{
		public string text { get; set; } = "";
	}
}
