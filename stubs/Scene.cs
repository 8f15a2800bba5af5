// Stand-in of Unity's scene objects (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): only the members that the game's scripts call, holding the state they set and read.
// Transform has no parenting, so local and world values are the same. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public string tag { get; set; }

		/// <summary>
		/// Makes a new object with a Transform in the running scene, as Unity does.
		/// </summary>
		public GameObject (string name)
		{
			this.name = name;
			tag = "Untagged";
			AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		public Transform transform { get { return (Transform)components [0]; } }

		public bool activeSelf { get { return active; } }

		public void SetActive (bool value)
		{
			active = value;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type type)
		{
			Component component = (Component)Activator.CreateInstance (type, true);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component component in components)
				if (component is T)
					return (T)component;
			return null;
		}

		/// <summary>
		/// Calls the named method on each MonoBehaviour of this object, private ones too.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component component in components.ToArray ())
				if (component is MonoBehaviour)
					Host.Call ((MonoBehaviour)component, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
	}

	/// <summary>
	/// Position, rotation as Euler angles in degrees, and scale; Euler angles turn a vector about
	/// z, then x, then y, as Unity's do.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Vector3 localEulerAngles { get; set; }
		public Vector3 localScale { get; set; } = new Vector3 (1, 1, 1);

		public Vector3 localPosition { get { return position; } set { position = value; } }

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			localEulerAngles = localEulerAngles + new Vector3 (xAngle, yAngle, zAngle);
		}

		public Vector3 up
		{
			get
			{
				Vector3 e = localEulerAngles;
				return Turn (Turn (Turn (new Vector3 (0, 1, 0), e.z, 2), e.x, 0), e.y, 1);
			}
		}

		public Vector3 InverseTransformPoint (Vector3 point)
		{
			Vector3 e = localEulerAngles;
			return Turn (Turn (Turn (point - position, -e.y, 1), -e.x, 0), -e.z, 2);
		}

		static Vector3 Turn (Vector3 v, float degrees, int axis)
		{
			double a = degrees * Math.PI / 180, c = Math.Cos (a), s = Math.Sin (a);
			if (axis == 0)
				return new Vector3 (v.x, (float)(v.y * c - v.z * s), (float)(v.y * s + v.z * c));
			if (axis == 1)
				return new Vector3 ((float)(v.x * c + v.z * s), v.y, (float)(v.z * c - v.x * s));
			return new Vector3 ((float)(v.x * c - v.y * s), (float)(v.x * s + v.y * c), v.z);
		}
	}
}
