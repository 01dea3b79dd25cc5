// Stand-in of the Unity engine (not the engine itself): plain physics. Colliders are axis-aligned boxes
// (spheres and capsules by their bounds); rigidbodies integrate velocity and gravity per fixed step and
// stop against solid colliders; overlapping pairs get trigger and collision messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// This stub has no VelocityChange, which Unity offers as a fourth mode.
	/// </summary>
	public enum ForceMode { Force, Acceleration, Impulse }

	[Flags]
	public enum RigidbodyConstraints
	{
		FreezePositionX = 2, FreezePositionZ = 8,
		FreezeRotationX = 16, FreezeRotationY = 32,
		FreezeRotation = 112
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask m) { return m.value; }
		public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public Collider collider;
		public ContactPoint[] contacts;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
		internal virtual Bounds Local() { return new Bounds(Vector3.zero, Vector3.one); }
		/// <summary>The world box around the collider: its local box through the transform.</summary>
		public Bounds bounds
		{
			get
			{
				Bounds l = Local();
				Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue), max = -min;
				for (int i = 0; i < 8; i++)
				{
					Vector3 p = transform.TransformPoint(l.center + Vector3.Scale(l.extents, new Vector3((i & 1) * 2 - 1, (i & 2) - 1, (i & 4) / 2 - 1)));
					min = Vector3.Min(min, p); max = Vector3.Max(max, p);
				}
				return new Bounds((min + max) * 0.5f, max - min);
			}
		}
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent) { Rigidbody r = t.GetComponent<Rigidbody>(); if (r != null) return r; }
				return null;
			}
		}
		internal bool Live { get { return enabled && !destroyed && gameObject.activeInHierarchy; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
		internal override Bounds Local() { return new Bounds(center, size); }
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal override Bounds Local() { return new Bounds(Vector3.zero, Vector3.one * radius * 2); }
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f, height = 2;
		public int direction = 1;
		internal override Bounds Local()
		{
			Vector3 s = Vector3.one * radius * 2;
			s[direction] = Math.Max(height, radius * 2);
			return new Bounds(center, s);
		}
	}


	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1, drag, angularDrag = 0.05f;
		public bool isKinematic, useGravity = true;
		public RigidbodyConstraints constraints;

		public void AddForce(float x, float y, float z, ForceMode mode) { AddForce(new Vector3(x, y, z), mode); }
		public void AddForce(Vector3 f, ForceMode mode)
		{
			if (isKinematic) return;
			float dt = Time.fixedDeltaTime;
			switch (mode)
			{
				case ForceMode.Force: velocity += f * (dt / mass); break;
				case ForceMode.Acceleration: velocity += f * dt; break;
				case ForceMode.Impulse: velocity += f / mass; break;
			}
		}
		public void AddRelativeForce(Vector3 f, ForceMode mode) { AddForce(transform.TransformDirection(f), mode); }
		/// <summary>
		/// The position is ignored, so the force only changes velocity and never adds torque,
		/// whereas Unity also spins the body when the point is off its centre of mass.
		/// </summary>
		public void AddForceAtPosition(Vector3 f, Vector3 p, ForceMode mode) { AddForce(f, mode); }
		/// <summary>
		/// Torque is divided by mass, not by an inertia tensor as in Unity, so the shape of the
		/// body does not change how fast it spins up.
		/// </summary>
		public void AddTorque(Vector3 t, ForceMode mode)
		{
			if (isKinematic) return;
			angularVelocity += mode == ForceMode.Force ? t * (Time.fixedDeltaTime / mass) : mode == ForceMode.Acceleration ? t * Time.fixedDeltaTime : t / mass;
		}
		public void AddRelativeTorque(Vector3 t, ForceMode mode) { AddTorque(transform.TransformDirection(t), mode); }
		public void AddRelativeTorque(float x, float y, float z, ForceMode mode) { AddRelativeTorque(new Vector3(x, y, z), mode); }
		/// <summary>Pushes the body away from the point, less with distance, none beyond the radius.</summary>
		public void AddExplosionForce(float force, Vector3 at, float radius, float upwards) { AddExplosionForce(force, at, radius, upwards, ForceMode.Force); }
		public void AddExplosionForce(float force, Vector3 at, float radius, float upwards, ForceMode mode)
		{
			Vector3 d = transform.position - (at - Vector3.up * upwards);
			float dist = Vector3.Distance(transform.position, at);
			if (radius > 0 && dist > radius) return;
			AddForce(d.normalized * force * (radius > 0 ? 1 - dist / radius : 1), mode);
		}
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2);
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		static readonly Dictionary<long, bool> pairs = new Dictionary<long, bool>();
		static readonly Dictionary<long, Collider[]> pairColliders = new Dictionary<long, Collider[]>();

		public static bool Raycast(Vector3 origin, Vector3 dir, float distance) { RaycastHit h; return Raycast(origin, dir, out h, distance, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 dir, float distance, int mask) { RaycastHit h; return Raycast(origin, dir, out h, distance, mask); }
		public static bool Raycast(Vector3 origin, Vector3 dir, out RaycastHit hit) { return Raycast(origin, dir, out hit, Mathf.Infinity, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 dir, out RaycastHit hit, float distance) { return Raycast(origin, dir, out hit, distance, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray.origin, ray.direction, out hit, Mathf.Infinity, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int mask) { return Raycast(ray.origin, ray.direction, out hit, distance, mask); }
		/// <summary>The nearest collider box on the ray within the distance, of a layer in the mask; a box that holds the origin is not hit.</summary>
		public static bool Raycast(Vector3 origin, Vector3 dir, out RaycastHit hit, float distance, int mask)
		{
			hit = new RaycastHit { distance = float.MaxValue };
			dir = dir.normalized;
			foreach (Collider c in Colliders())
			{
				if ((mask & (1 << c.gameObject.layer)) == 0) continue;
				Bounds b = c.bounds;
				if (b.Contains(origin)) continue;
				float tmin = 0, tmax = distance;
				Vector3 n = Vector3.zero, min = b.min, max = b.max;
				bool miss = false;
				for (int a = 0; a < 3 && !miss; a++)
				{
					if (Math.Abs(dir[a]) < 1e-8f) { miss = origin[a] < min[a] || origin[a] > max[a]; continue; }
					float t1 = (min[a] - origin[a]) / dir[a], t2 = (max[a] - origin[a]) / dir[a];
					if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
					if (t1 > tmin) { tmin = t1; n = Vector3.zero; n[a] = -Math.Sign(dir[a]); }
					tmax = Math.Min(tmax, t2);
					miss = tmin > tmax;
				}
				if (miss || tmin >= hit.distance) continue;
				hit = new RaycastHit { collider = c, distance = tmin, point = origin + dir * tmin, normal = n };
			}
			return hit.collider != null;
		}

		static List<Collider> Colliders()
		{
			List<Collider> l = new List<Collider>();
			foreach (GameObject g in Engine.All())
				if (g.activeInHierarchy) foreach (Component c in g.components) if (c is Collider && ((Collider)c).enabled) l.Add((Collider)c);
			return l;
		}

		/// <summary>One fixed step: moves the bodies, then sends the contact messages.</summary>
		internal static void Simulate(float dt)
		{
			List<Collider> all = Colliders();
			List<Rigidbody> bodies = new List<Rigidbody>();
			foreach (GameObject g in Engine.All())
				if (g.activeInHierarchy) { Rigidbody r = g.GetComponent<Rigidbody>(); if (r != null) bodies.Add(r); }
			foreach (Rigidbody r in bodies) if (!r.isKinematic) Move(r, all, dt);
			Contacts(all);
		}

		static bool Solid(Collider c) { return c.Live && !c.isTrigger; }

		static void Move(Rigidbody r, List<Collider> all, float dt)
		{
			RigidbodyConstraints k = r.constraints;
			if (r.useGravity) r.velocity += gravity * dt;
			if (r.drag > 0) r.velocity *= Math.Max(0, 1 - r.drag * dt);
			if (r.angularDrag > 0) r.angularVelocity *= Math.Max(0, 1 - r.angularDrag * dt);
			for (int a = 0; a < 3; a++)
			{
				if (((int)k & ((int)RigidbodyConstraints.FreezePositionX << a)) != 0) r.velocity[a] = 0;
				if (((int)k & ((int)RigidbodyConstraints.FreezeRotationX << a)) != 0) r.angularVelocity[a] = 0;
			}
			if (r.angularVelocity.sqrMagnitude > 0)
				r.transform.rotation = Quaternion.AngleAxis(r.angularVelocity.magnitude * dt * Mathf.Rad2Deg, r.angularVelocity) * r.transform.rotation;
			List<Collider> own = new List<Collider>(), others = new List<Collider>();
			foreach (Collider c in all) if (Solid(c)) (c.attachedRigidbody == r ? own : others).Add(c);
			Depenetrate(r, own, others);
			for (int a = 0; a < 3; a++)
			{
				float move = r.velocity[a] * dt;
				if (move == 0) continue;
				if (own.Count == 0) { Shift(r, a, move); continue; }
				float step = float.MaxValue;
				foreach (Collider c in own) step = Math.Min(step, Math.Max(c.bounds.extents[a], 0.01f));
				int n = (int)Math.Ceiling(Math.Abs(move) / step);
				for (int i = 0; i < n; i++)
				{
					Shift(r, a, move / n);
					float push = Overlap(own, others, a, move / n);
					if (push != 0) { Shift(r, a, push); r.velocity[a] = 0; break; }
				}
			}
		}
		// A body that its transform moved into a solid box is pushed out the shortest way, and stops on that axis.
		static void Depenetrate(Rigidbody r, List<Collider> own, List<Collider> others)
		{
			foreach (Collider c in own)
				foreach (Collider o in others)
				{
					Bounds b = c.bounds, ob = o.bounds;
					if (!Inside(b, ob, 1e-4f)) continue;
					int axis = 0;
					float push = float.MaxValue;
					for (int a = 0; a < 3; a++)
					{
						float up = ob.max[a] - b.min[a], down = ob.min[a] - b.max[a];
						if (Math.Min(up, -down) < Math.Abs(push)) { push = up < -down ? up : down; axis = a; }
					}
					Shift(r, axis, push);
					if (r.velocity[axis] * push < 0) r.velocity[axis] = 0;
				}
		}
		static void Shift(Rigidbody r, int axis, float d)
		{
			Vector3 p = r.transform.position; p[axis] += d; r.transform.position = p;
		}
		// How far to move back along the axis so that no own box overlaps another solid box that this step ran
		// into (one that it was in already came in from another side: it does not throw the body back along this axis).
		static float Overlap(List<Collider> own, List<Collider> others, int a, float step)
		{
			float push = 0;
			int sign = Math.Sign(step);
			foreach (Collider c in own)
			{
				Bounds b = c.bounds, before = b;
				Vector3 back = Vector3.zero;
				back[a] = step;
				before.center -= back;
				foreach (Collider o in others)
				{
					Bounds ob = o.bounds;
					if (!Inside(b, ob, 1e-4f) || Inside(before, ob, 1e-4f)) continue;
					float d = sign > 0 ? ob.min[a] - b.max[a] : ob.max[a] - b.min[a];
					if (Math.Abs(d) > Math.Abs(push)) push = d;
				}
			}
			return push;
		}
		static bool Inside(Bounds x, Bounds y, float e)
		{
			for (int a = 0; a < 3; a++) if (x.max[a] <= y.min[a] + e || x.min[a] >= y.max[a] - e) return false;
			return true;
		}

		static void Contacts(List<Collider> all)
		{
			Dictionary<long, bool> now = new Dictionary<long, bool>();
			// Each live collider's box and body once a step (the bodies have moved already); a box apart goes first.
			List<Collider> live = new List<Collider>();
			List<Bounds> box = new List<Bounds>();
			List<Rigidbody> body = new List<Rigidbody>();
			foreach (Collider c in all) if (c.Live) { live.Add(c); box.Add(c.bounds); body.Add(c.attachedRigidbody); }
			for (int i = 0; i < live.Count; i++)
				for (int j = 0; body[i] != null && j < live.Count; j++)
				{
					Collider a = live[i], b = live[j];
					bool trigger = a.isTrigger || b.isTrigger;
					if (i == j || !Inside(box[i], box[j], trigger ? 0 : -0.01f) || !b.Live) continue;
					Rigidbody ra = body[i], rb = body[j];
					if (ra == rb) continue;
					long key = Key(a, b);
					if (now.ContainsKey(key)) continue;
					if (!trigger && ra.isKinematic && (rb == null || rb.isKinematic)) continue;
					now[key] = trigger;
					pairColliders[key] = new[] { a, b };
					// Only Enter and Exit messages are sent here, while Unity also sends
					// OnTriggerStay and OnCollisionStay on each step that a pair keeps touching.
					if (!pairs.ContainsKey(key)) Tell(a, b, trigger, "Enter");
				}
			foreach (KeyValuePair<long, bool> p in pairs)
				if (!now.ContainsKey(p.Key))
				{
					Collider[] ab = pairColliders[p.Key];
					if (ab[0].Live && ab[1].Live) Tell(ab[0], ab[1], p.Value, "Exit");
				}
			pairs.Clear();
			foreach (KeyValuePair<long, bool> p in now) pairs[p.Key] = p.Value;
		}
		static long Key(Collider a, Collider b)
		{
			long x = a.GetInstanceID(), y = b.GetInstanceID();
			return x < y ? (x << 32) ^ (uint)y : (y << 32) ^ (uint)x;
		}
		static void Tell(Collider a, Collider b, bool trigger, string phase)
		{
			Message(a, b, trigger, phase);
			if (b.Live && a.Live) Message(b, a, trigger, phase);
		}
		static void Message(Collider self, Collider other, bool trigger, string phase)
		{
			object arg = other;
			if (!trigger)
			{
				Bounds sb = self.bounds, ob = other.bounds;
				// The single contact point is the centre of the overlap of the two boxes, and
				// ContactPoint here carries no normal, unlike Unity's contacts on the real
				// surfaces.
				Vector3 point = Vector3.Max(sb.min, ob.min) * 0.5f + Vector3.Min(sb.max, ob.max) * 0.5f;
				arg = new Collision { collider = other, contacts = new[] { new ContactPoint { point = point } } };
			}
			string name = (trigger ? "OnTrigger" : "OnCollision") + phase;
			Engine.Send(self.gameObject, name, arg, true);
			Rigidbody r = self.attachedRigidbody;
			if (r != null && r.gameObject != self.gameObject) Engine.Send(r.gameObject, name, arg, true);
		}
	}
}
