// Stand-in of the Unity engine (not Unity itself): colliders, ray casts and contacts between
// overlapping boxes, without rigid-body dynamics.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;

		internal virtual bool Box (out Vector3 min, out Vector3 max) {
			min = max = Vector3.zero;
			return false;
		}

		internal Rigidbody body {
			get {
				Transform t = transform;
				while (t != null && !t.GetComponent<Rigidbody> ())
					t = t.parent;
				return t != null ? t.GetComponent<Rigidbody> () : null;
			}
		}
	}

	// The world box is position + center with size x scale; rotation is ignored.
	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal override bool Box (out Vector3 min, out Vector3 max) {
			Vector3 half = Vector3.Scale (size, transform.lossyScale) / 2f, c = transform.position + center;
			min = c - half;
			max = c + half;
			return true;
		}
	}

	public struct WheelHit {
		public Collider collider;
		public Vector3 point;
	}

	public class WheelCollider : Collider {
		public float radius = 0.5f;
		public float suspensionDistance = 0.3f;
		public float motorTorque;

		/// <summary>
		/// Unlike Unity's simulated suspension, grounding here is one ray cast straight down from
		/// the wheel's position over radius plus suspensionDistance, 0.8 by default. The hit
		/// carries only the collider and the point.
		/// </summary>
		public bool GetGroundHit (out WheelHit hit) {
			RaycastHit r;
			bool grounded = Physics.Raycast (transform.position, -transform.up, out r, radius + suspensionDistance);
			hit = new WheelHit { collider = r.collider, point = r.point };
			return grounded;
		}
	}

	public class Rigidbody : Component {
		public bool isKinematic;
		public Vector3 centerOfMass;
	}

	public class HingeJoint : Component {
		public Rigidbody connectedBody;
	}

	/// <summary>
	/// Only the other collider is filled in. Unity's Collision also carries contacts and relative
	/// velocity, which this stub lacks.
	/// </summary>
	public class Collision {
		public Collider collider { get; internal set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics {
		static List<KeyValuePair<Collider, Collider>> touching = new List<KeyValuePair<Collider, Collider>> ();

		static bool Live (Collider c) {
			return c && c.enabled && c.gameObject.activeInHierarchy;
		}

		static List<Collider> Boxes () {
			Vector3 min, max;
			return GameObject.all.SelectMany (g => g.components.OfType<Collider> ()).Where (c => Live (c) && c.Box (out min, out max)).ToList ();
		}

		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity) {
			return Raycast (ray.origin, ray.direction, out hitInfo, maxDistance);
		}

		// The nearest box along the ray; a box that holds the origin is not hit.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity) {
			hitInfo = new RaycastHit ();
			Vector3 d = direction.normalized, min, max;
			foreach (Collider c in Boxes ()) {
				c.Box (out min, out max);
				float near = 0f, far = maxDistance;
				bool inside = true;
				for (int i = 0; i < 3; i++) {
					if (origin[i] < min[i] || origin[i] > max[i])
						inside = false;
					if (d[i] == 0f) {
						if (origin[i] < min[i] || origin[i] > max[i])
							far = -1f;
						continue;
					}
					float t1 = (min[i] - origin[i]) / d[i], t2 = (max[i] - origin[i]) / d[i];
					near = System.Math.Max (near, System.Math.Min (t1, t2));
					far = System.Math.Min (far, System.Math.Max (t1, t2));
				}
				if (!inside && near <= far && (hitInfo.collider == null || near < hitInfo.distance))
					hitInfo = new RaycastHit { collider = c, distance = near, point = origin + d * near };
			}
			return hitInfo.collider != null;
		}

		// Overlapping boxes with a Rigidbody on at least one side, and not the same one, touch.
		internal static void Contacts () {
			List<Collider> boxes = Boxes ();
			List<KeyValuePair<Collider, Collider>> now = new List<KeyValuePair<Collider, Collider>> ();
			Vector3 amin, amax, bmin, bmax;
			for (int i = 0; i < boxes.Count; i++) {
				for (int j = i + 1; j < boxes.Count; j++) {
					Collider a = boxes[i], b = boxes[j];
					Rigidbody ra = a.body, rb = b.body;
					a.Box (out amin, out amax);
					b.Box (out bmin, out bmax);
					bool overlap = true;
					for (int k = 0; k < 3; k++)
						overlap &= amin[k] <= bmax[k] && bmin[k] <= amax[k];
					if (overlap && (ra != null || rb != null) && ra != rb)
						now.Add (new KeyValuePair<Collider, Collider> (a, b));
				}
			}
			foreach (KeyValuePair<Collider, Collider> p in now)
				if (Live (p.Key) && Live (p.Value))
					Send (p, touching.Contains (p) ? "Stay" : "Enter");
			foreach (KeyValuePair<Collider, Collider> p in touching)
				if (!now.Contains (p) && p.Key && p.Value)
					Send (p, "Exit");
			touching = now;
		}

		static void Send (KeyValuePair<Collider, Collider> p, string phase) {
			if (p.Key.isTrigger || p.Value.isTrigger) {
				p.Key.gameObject.Broadcast ("OnTrigger" + phase, p.Value);
				p.Value.gameObject.Broadcast ("OnTrigger" + phase, p.Key);
			} else {
				p.Key.gameObject.Broadcast ("OnCollision" + phase, new Collision { collider = p.Value });
				p.Value.gameObject.Broadcast ("OnCollision" + phase, new Collision { collider = p.Key });
			}
		}

		internal static void Clear () {
			touching.Clear ();
		}
	}
}
