// Stand-in of Unity's components and physics types: only the members that the game's scripts
// call. No physics solver, renderer or audio: the components hold the state that the scripts set
// and read, and the host sets what the physics would report (Rigidbody.velocity,
// WheelCollider.rpm). Not Unity's code.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
	}

	public class Light : Behaviour
	{
		public float intensity { get; set; }
	}

	public class AudioSource : Behaviour
	{
		public bool loop { get; set; }
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset { get; set; }

		/// <summary>
		/// True where pixelInset holds the screen point.
		/// </summary>
		public bool HitTest (Vector2 screenPosition)
		{
			return pixelInset.Contains (screenPosition);
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	/// <summary>
	/// An axis-aligned box around its object's position, as large as its object's scale.
	/// </summary>
	public class BoxCollider : Collider
	{
	}

	public struct WheelHit
	{
		public Vector3 point;
	}

	public class WheelCollider : Collider
	{
		public float motorTorque { get; set; }
		public float brakeTorque { get; set; }
		public float steerAngle { get; set; }
		public float rpm { get; set; }
		public float radius { get; set; } = 0.5f;
		public float suspensionDistance { get; set; } = 0.1f;

		/// <summary>
		/// Casts down the wheel's up axis over radius + suspensionDistance.
		/// </summary>
		public bool GetGroundHit (out WheelHit hit)
		{
			RaycastHit ray;
			bool grounded = Physics.Raycast (transform.position, -transform.up, out ray, radius + suspensionDistance);
			hit = new WheelHit { point = ray.point };
			return grounded;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public Vector3 centerOfMass { get; set; }
		public bool isKinematic { get; set; }
		public float mass { get; set; } = 1;

		public void AddForceAtPosition (Vector3 force, Vector3 position)
		{
			velocity = velocity + force * (Time.fixedDeltaTime / mass);
		}
	}

	public enum ConfigurableJointMotion
	{
		Locked,
		Limited,
		Free
	}

	public enum JointDriveMode
	{
		None,
		Position,
		Velocity,
		PositionAndVelocity
	}

	public struct JointDrive
	{
		public JointDriveMode mode { get; set; }
	}

	public class ConfigurableJoint : Component
	{
		public Vector3 targetAngularVelocity { get; set; }
		public ConfigurableJointMotion angularXMotion { get; set; } = ConfigurableJointMotion.Free;
		public JointDrive angularXDrive { get; set; }
	}

	public class Terrain : Behaviour
	{
		public TerrainData terrainData { get; set; }
	}

	/// <summary>
	/// A square heightmap whose heights are clamped to 0..1.
	/// </summary>
	public class TerrainData : Object
	{
		float[,] heights = new float[0, 0];

		public int heightmapResolution
		{
			get { return heights.GetLength (0); }
			set { heights = new float[value, value]; }
		}

		public int heightmapWidth { get { return heightmapResolution; } }
		public int heightmapHeight { get { return heightmapResolution; } }

		/// <summary>
		/// Returned as [y, x].
		/// </summary>
		public float[,] GetHeights (int xBase, int yBase, int width, int height)
		{
			float[,] result = new float[height, width];
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++)
					result [y, x] = heights [yBase + y, xBase + x];
			return result;
		}

		public void SetHeights (int xBase, int yBase, float[,] values)
		{
			for (int y = 0; y < values.GetLength (0); y++)
				for (int x = 0; x < values.GetLength (1); x++)
					heights [yBase + y, xBase + x] = Math.Clamp (values [y, x], 0f, 1f);
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public static class Physics
	{
		/// <summary>
		/// Tests the enabled BoxColliders of active objects and reports the nearest hit point.
		/// </summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit ();
			Vector3 d = direction * (1 / direction.magnitude);
			float nearest = float.MaxValue;
			foreach (GameObject o in Host.objects) {
				BoxCollider box = o.GetComponent<BoxCollider> ();
				if (!o.activeSelf || box == null || !box.enabled)
					continue;
				Vector3 c = o.transform.position, s = o.transform.localScale;
				float near = 0, far = maxDistance;
				if (Slab (origin.x, d.x, c.x, s.x, ref near, ref far) && Slab (origin.y, d.y, c.y, s.y, ref near, ref far)
					&& Slab (origin.z, d.z, c.z, s.z, ref near, ref far) && near < nearest)
					nearest = near;
			}
			if (nearest == float.MaxValue)
				return false;
			hitInfo.point = origin + d * nearest;
			return true;
		}

		static bool Slab (float origin, float d, float center, float size, ref float near, ref float far)
		{
			float low = center - Math.Abs (size) / 2, high = center + Math.Abs (size) / 2;
			if (d == 0)
				return origin >= low && origin <= high;
			float t1 = (low - origin) / d, t2 = (high - origin) / d;
			near = Math.Max (near, Math.Min (t1, t2));
			far = Math.Min (far, Math.Max (t1, t2));
			return near <= far;
		}
	}
}
