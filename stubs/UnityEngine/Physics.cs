// Stand-in for the Unity engine (box colliders, rays, raycasts, trigger contacts) on the transforms' own space.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		/// <summary>
		/// Where the segment from origin along direction (0 to length) first meets the box, or -1.
		/// A start inside the box meets it at 0; slack widens the box.
		/// </summary>
		internal float Intersect(Vector3 origin, Vector3 direction, float length, float slack)
		{
			Quaternion inverse = Quaternion.Inverse(transform.rotation);
			Vector3 o = inverse * (origin - transform.position) - center;
			Vector3 d = inverse * direction;
			float[] os = { o.x, o.y, o.z };
			float[] ds = { d.x, d.y, d.z };
			float[] half = { size.x / 2 + slack, size.y / 2 + slack, size.z / 2 + slack };
			float enter = 0;
			float exit = length;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-9f)
				{
					if (Math.Abs(os[i]) > half[i])
					{
						return -1;
					}
					continue;
				}
				float t1 = (-half[i] - os[i]) / ds[i];
				float t2 = (half[i] - os[i]) / ds[i];
				enter = Math.Max(enter, Math.Min(t1, t2));
				exit = Math.Min(exit, Math.Max(t1, t2));
			}
			return enter <= exit ? enter : -1;
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
	}

	public static class Physics
	{
		internal static IEnumerable<BoxCollider> Colliders()
		{
			return Engine.objects.Where(o => o.active).SelectMany(o => o.components.OfType<BoxCollider>()).ToList();
		}

		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			return Raycast(ray, out hit, float.PositiveInfinity);
		}

		/// <summary>The nearest box of an active object in front of the ray's origin.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			hit.distance = float.PositiveInfinity;
			foreach (BoxCollider box in Colliders())
			{
				float t = box.Intersect(ray.origin, ray.direction, maxDistance, 0);
				if (t > 0 && t < hit.distance)
				{
					hit.distance = t;
					hit.point = ray.origin + ray.direction * t;
					hit.collider = box;
				}
			}
			return hit.collider != null;
		}

		/// <summary>
		/// Tells each trigger box of the frame's objects of every other box that its path since the
		/// last frame has entered, once for each box.
		/// </summary>
		internal static void Triggers(Dictionary<Collider, (Vector3 from, HashSet<Collider> entered)> paths)
		{
			List<BoxCollider> boxes = Colliders().ToList();
			foreach (BoxCollider trigger in boxes.Where(b => b.isTrigger))
			{
				Vector3 to = trigger.transform.position + trigger.transform.rotation * trigger.center;
				if (!paths.ContainsKey(trigger))
				{
					paths[trigger] = (to, new HashSet<Collider>());
				}
				var path = paths[trigger];
				Vector3 step = to - path.from;
				float length = step.magnitude;
				Vector3 direction = length > 0 ? step / length : Vector3.forward;
				foreach (BoxCollider other in boxes.Where(b => !b.isTrigger && b.gameObject != trigger.gameObject))
				{
					if (!path.entered.Contains(other) && other.Intersect(path.from, direction, length, 1e-3f) >= 0)
					{
						path.entered.Add(other);
						Engine.Send(trigger.gameObject, "OnTriggerEnter", other);
					}
				}
				paths[trigger] = (to, path.entered);
			}
		}
	}
}
