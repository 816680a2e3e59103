// Stand-in for Unity's engine: physics. Box colliders as oriented boxes, rays against them, and the trigger
// messages (OnTriggerEnter/OnTriggerExit) for colliders under a Rigidbody; no forces or gravity are simulated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Ray
	{
		Vector3 o, d;
		public Ray(Vector3 origin, Vector3 direction) { o = origin; d = direction.normalized; }
		public Vector3 origin { get { return o; } }
		public Vector3 direction { get { return d; } }
	}

	/// <summary>
	/// Only the collider is public in this stub; Unity's RaycastHit also gives the distance, point
	/// and normal of the hit.
	/// </summary>
	public struct RaycastHit
	{
		internal Collider col;
		internal float dist;
		public Collider collider { get { return col; } }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		internal Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					var rb = t.gameObject.GetComponent<Rigidbody>();
					if (rb != null) return rb;
				}
				return null;
			}
		}

		internal bool Live { get { return enabled && !destroyed && gameObject.activeInHierarchy; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		// Unity sizes a new box collider to the mesh of the object
		internal override void OnAdded()
		{
			var mf = gameObject.GetComponent<MeshFilter>();
			if (mf != null && mf.sharedMesh != null) { center = mf.sharedMesh.bounds.center; size = mf.sharedMesh.bounds.size; }
		}

		// the box in world space: centre, the three axes scaled to half extents
		internal void WorldBox(out Vector3 c, out Vector3[] axes)
		{
			var t = transform;
			c = t.TransformPoint(center);
			Vector3 s = t.lossyScale;
			Quaternion r = t.rotation;
			axes = new[] { r * Vector3.right * Math.Abs(s.x * size.x / 2f), r * Vector3.up * Math.Abs(s.y * size.y / 2f),
				r * Vector3.forward * Math.Abs(s.z * size.z / 2f) };
		}
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public bool isKinematic;
	}

	public static class Physics
	{
		static HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();

		internal static void Reset() { touching.Clear(); }

		static List<BoxCollider> Boxes()
		{
			var list = new List<BoxCollider>();
			foreach (var go in EngineHost.objects)
				foreach (var c in go.comps) { var b = c as BoxCollider; if (b != null && b.Live) list.Add(b); }
			return list;
		}

		/// <summary>
		/// No layer mask is taken or checked, so every live box collider can be hit here, while
		/// Unity's default mask leaves out the Ignore Raycast layer.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			bool any = false;
			foreach (var h in RaycastAll(ray, distance))
				if (!any || h.dist < hitInfo.dist) { hitInfo = h; any = true; }
			return any;
		}

		public static RaycastHit[] RaycastAll(Ray ray, float distance)
		{
			var hits = new List<RaycastHit>();
			foreach (var b in Boxes())
			{
				float t;
				if (Hit(b, ray, out t) && t <= distance)
					hits.Add(new RaycastHit { col = b, dist = t });
			}
			return hits.ToArray();
		}

		// slab test in the box's own space; a ray starting inside the box does not hit it (as in Unity)
		static bool Hit(BoxCollider b, Ray ray, out float dist)
		{
			var tr = b.transform;
			Vector3 o = tr.InverseTransformPoint(ray.origin) - b.center;
			Vector3 d = tr.InverseTransformPoint(ray.origin + ray.direction) - tr.InverseTransformPoint(ray.origin);
			float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
			dist = 0f;
			for (int i = 0; i < 3; i++)
			{
				float half = Math.Abs(b.size[i]) / 2f;
				if (Math.Abs(d[i]) < 1e-9f)
				{
					if (o[i] < -half || o[i] > half) return false;
					continue;
				}
				float t1 = (-half - o[i]) / d[i], t2 = (half - o[i]) / d[i];
				tmin = Math.Max(tmin, Math.Min(t1, t2));
				tmax = Math.Min(tmax, Math.Max(t1, t2));
			}
			if (tmax < tmin || tmin < 0f) return false;
			dist = tmin;
			return true;
		}

		// separating-axis test of two oriented boxes
		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			Vector3 ca, cb; Vector3[] aa, ba;
			a.WorldBox(out ca, out aa);
			b.WorldBox(out cb, out ba);
			Vector3 d = cb - ca;
			var tests = new List<Vector3>();
			var ua = new[] { a.transform.rotation * Vector3.right, a.transform.rotation * Vector3.up, a.transform.rotation * Vector3.forward };
			var ub = new[] { b.transform.rotation * Vector3.right, b.transform.rotation * Vector3.up, b.transform.rotation * Vector3.forward };
			tests.AddRange(ua);
			tests.AddRange(ub);
			foreach (var x in ua) foreach (var y in ub) { var c = Vector3.Cross(x, y); if (c.sqrMagnitude > 1e-6f) tests.Add(c); }
			foreach (var l in tests)
			{
				float ra = 0f, rb = 0f;
				foreach (var v in aa) ra += Math.Abs(Vector3.Dot(v, l));
				foreach (var v in ba) rb += Math.Abs(Vector3.Dot(v, l));
				if (Math.Abs(Vector3.Dot(d, l)) > ra + rb) return false;
			}
			return true;
		}

		// once a frame: OnTriggerEnter/OnTriggerExit to both objects when a collider under a Rigidbody starts or
		// stops overlapping another and either one is a trigger; a pair whose collider went away ends silently
		internal static void Triggers()
		{
			var boxes = Boxes();
			var now = new HashSet<KeyValuePair<Collider, Collider>>();
			var entered = new List<KeyValuePair<Collider, Collider>>();
			foreach (var a in boxes)
			{
				var ra = a.attachedRigidbody;
				if (ra == null) continue;
				foreach (var b in boxes)
				{
					if (a == b || !(a.isTrigger || b.isTrigger)) continue;
					var rb = b.attachedRigidbody;
					if (rb == ra || (rb != null && b.id < a.id)) continue;
					var key = a.id < b.id ? new KeyValuePair<Collider, Collider>(a, b) : new KeyValuePair<Collider, Collider>(b, a);
					if (now.Contains(key) || !Overlap(a, b)) continue;
					now.Add(key);
					if (!touching.Contains(key)) entered.Add(key);
				}
			}
			var exited = new List<KeyValuePair<Collider, Collider>>();
			foreach (var key in touching)
				if (!now.Contains(key) && key.Key.Live && key.Value.Live) exited.Add(key);
			touching = now;
			// Only enter and exit messages are sent in this stub; Unity also sends OnTriggerStay
			// for as long as a pair keeps overlapping.
			foreach (var k in entered) Message(k, "OnTriggerEnter");
			foreach (var k in exited) Message(k, "OnTriggerExit");
		}

		static void Message(KeyValuePair<Collider, Collider> pair, string method)
		{
			if (pair.Key.destroyed || pair.Value.destroyed) return;
			EngineHost.Send(pair.Key.gameObject, method, pair.Value);
			if (pair.Value.destroyed || pair.Key.destroyed) return;
			EngineHost.Send(pair.Value.gameObject, method, pair.Key);
		}
	}

	public struct Plane
	{
		Vector3 n;
		float d;
		internal Plane(Vector3 inNormal, Vector3 inPoint) { n = inNormal.normalized; d = -Vector3.Dot(n, inPoint); }
		internal Vector3 normal { get { return n; } }
		internal float GetDistanceToPoint(Vector3 p) { return Vector3.Dot(n, p) + d; }
	}

	public static class GeometryUtility
	{
		// the camera's six frustum planes, normals pointing inwards: left, right, bottom, top, near, far
		public static Plane[] CalculateFrustumPlanes(Camera camera)
		{
			var t = camera.transform;
			Vector3 p = t.position, f = t.forward, u = t.up, r = t.right;
			float tanV = Mathf.Tan(camera.fieldOfView * Mathf.Deg2Rad / 2f), tanH = tanV * camera.aspect;
			return new[]
			{
				new Plane(Vector3.Cross(u, f - r * tanH), p),
				new Plane(Vector3.Cross(f + r * tanH, u), p),
				new Plane(Vector3.Cross(f - u * tanV, r), p),
				new Plane(Vector3.Cross(r, f + u * tanV), p),
				new Plane(f, p + f * camera.nearClipPlane),
				new Plane(-f, p + f * camera.farClipPlane)
			};
		}

		// false only when the box lies wholly behind one of the planes
		public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
		{
			foreach (var pl in planes)
			{
				Vector3 n = pl.normal, e = bounds.extents;
				float r = e.x * Math.Abs(n.x) + e.y * Math.Abs(n.y) + e.z * Math.Abs(n.z);
				if (pl.GetDistanceToPoint(bounds.center) < -r) return false;
			}
			return true;
		}
	}
}
