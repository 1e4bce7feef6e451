// Stand-in for the Unity engine (not Unity's code): cameras that cast screen rays, box colliders and
// the raycast against them. A box is transform.position ± localScale / 2.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>The active, enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				return Host.ActiveObjects.Where(o => o.tag == "MainCamera")
					.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
			}
		}

		/// <summary>A ray from the screen point, in pixels, along +z.</summary>
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(position, Vector3.forward); }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public class Collider : Component
	{
		public bool isTrigger;

		internal Vector3 min { get { return transform.position - transform.localScale / 2; } }
		internal Vector3 max { get { return transform.position + transform.localScale / 2; } }

		internal bool Overlaps(Collider other)
		{
			Vector3 a = min, b = max, c = other.min, d = other.max;
			return a.x <= d.x && c.x <= b.x && a.y <= d.y && c.y <= b.y && a.z <= d.z && c.z <= b.z;
		}

		/// <summary>The distance along the ray to where it enters the box, or -1 when it misses.</summary>
		internal float Cross(Ray ray)
		{
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			float near = 0, far = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				if (d[i] == 0)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) return -1;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far ? near : -1;
		}
	}

	public class BoxCollider : Collider { }

	public class Collision
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>The nearest active collider that the ray crosses.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit { distance = float.MaxValue };
			foreach (var collider in Host.Colliders())
			{
				float distance = collider.Cross(ray);
				if (distance >= 0 && distance < hit.distance)
					hit = new RaycastHit { collider = collider, distance = distance };
			}
			return hit.collider != null;
		}
	}
}
