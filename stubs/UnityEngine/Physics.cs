// Stand-in for the Unity engine (not Unity's code): sphere colliders, raycasts, overlap tests, and the
// trigger and collision messages sent each frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
	}

	// A sphere centred on its transform.
	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public struct RaycastHit
	{
		public Transform transform;
		public Vector3 point;
		public Collider collider;
		public float distance;
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
	}

	public static class Physics
	{
		internal static HashSet<(SphereCollider, SphereCollider)> touching = new HashSet<(SphereCollider, SphereCollider)>();

		static List<SphereCollider> Active()
		{
			var all = new List<SphereCollider>();
			foreach (GameObject go in Engine.scene.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is SphereCollider sphere)
							all.Add(sphere);
			return all;
		}

		// The nearest sphere, on a layer in the mask, that the ray enters within maxDistance.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = default(RaycastHit);
			bool found = false;
			Vector3 d = direction.normalized;
			foreach (SphereCollider s in Active())
			{
				if ((layerMask & (1 << s.gameObject.layer)) == 0)
					continue;
				Vector3 m = origin - s.transform.position;
				float b = Vector3.Dot(m, d), c = Vector3.Dot(m, m) - s.radius * s.radius;
				if (c <= 0f || b > 0f || b * b - c < 0f)
					continue;
				float t = -b - (float)Math.Sqrt(b * b - c);
				if (t <= maxDistance && (!found || t < hitInfo.distance))
				{
					found = true;
					hitInfo = new RaycastHit { transform = s.transform, point = origin + d * t, collider = s, distance = t };
				}
			}
			return found;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return Active().FindAll(s => Vector3.Distance(s.transform.position, position) <= radius + s.radius).ToArray();
		}

		// Pairs that start, go on or stop overlapping get Enter, Stay or Exit; a trigger in the pair
		// makes them trigger messages, else collision messages.
		internal static void Step()
		{
			List<SphereCollider> all = Active();
			var now = new HashSet<(SphereCollider, SphereCollider)>();
			foreach (SphereCollider a in all)
				foreach (SphereCollider b in all)
					if (a.id < b.id && !a.transform.IsUnder(b.transform) && !b.transform.IsUnder(a.transform)
						&& Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius)
						now.Add((a, b));
			foreach (var pair in now)
				Send(pair, touching.Contains(pair) ? "Stay" : "Enter");
			foreach (var pair in touching)
				if (!now.Contains(pair) && all.Contains(pair.Item1) && all.Contains(pair.Item2))
					Send(pair, "Exit");
			touching = now;
		}

		static void Send((SphereCollider a, SphereCollider b) pair, string phase)
		{
			bool trigger = pair.a.isTrigger || pair.b.isTrigger;
			Dispatch(pair.a.gameObject, trigger ? "OnTrigger" + phase : "OnCollision" + phase, trigger ? pair.b : (object)new Collision { collider = pair.b });
			Dispatch(pair.b.gameObject, trigger ? "OnTrigger" + phase : "OnCollision" + phase, trigger ? pair.a : (object)new Collision { collider = pair.a });
		}

		// Sent to disabled behaviours too, as Unity does.
		static void Dispatch(GameObject go, string message, object other)
		{
			foreach (Component c in go.components.ToArray())
				if (c is Behaviour b && b.awoken && !b.destroyed)
					Engine.Call(b, message, other);
		}
	}
}
