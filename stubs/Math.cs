// Stand-in of Unity's UnityEngine math types (Vector2, Vector3, Rect, Mathf): only the members
// that the game's scripts call. Not Unity's code.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
	}

	/// <summary>
	/// A screen rectangle; GUI rects count y from the top, GUITexture insets from the bottom.
	/// </summary>
	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public static class Mathf
	{
		/// <summary>
		/// t is clamped to 0..1, as in Unity.
		/// </summary>
		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp (t, 0f, 1f);
		}

		public static int RoundToInt (float f)
		{
			return (int)Math.Round (f);
		}
	}
}
