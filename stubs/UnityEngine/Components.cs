// Stand-in of the Unity engine (not the engine itself): audio, camera, renderers, particles and Animator.
// They keep their state only: no sound, no pixels.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>A sound; the host's blank placeholder has a name and a length only.</summary>
	public class AudioClip : Object
	{
		public float length = 1;
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1, time;
		public bool loop;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = clip != null; time = 0; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
		internal override void Tick()
		{
			if (!isPlaying) return;
			time += Time.deltaTime * pitch;
			if (clip != null && time >= clip.length && !loop) isPlaying = false;
		}
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Material() { }
		public Material(Material m) { color = m.color; mainTexture = m.mainTexture; }
	}
	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		internal bool seen;
		public Bounds bounds
		{
			get
			{
				Collider c = GetComponent<Collider>();
				// Unity's Renderer.bounds is the box around the drawn mesh; this stub takes the
				// collider's bounds, or else a box the size of the object's lossy scale centred on
				// its position.
				return c != null ? c.bounds : new Bounds(transform.position, transform.lossyScale);
			}
		}
		internal override void Cloned() { material = new Material(material); }
	}
	public class MeshRenderer : Renderer { }
	public class TrailRenderer : Renderer { public float time = 1; }

	public class ParticleSystem : Component
	{
		public bool loop = true, playOnAwake = true, enableEmission = true;
		public float emissionRate = 10, startSpeed = 1, startSize = 1, startLifetime = 1;
		public Color startColor = Color.white;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		/// <summary>While it emits, the first collider on its stream within the particles' reach (startSpeed by
		/// startLifetime along its forward) gets OnParticleCollision with this object, and this object with that one.</summary>
		internal override void Tick()
		{
			RaycastHit hit;
			if (!enableEmission || emissionRate <= 0 || !(isPlaying || playOnAwake)) return;
			if (!Physics.Raycast(transform.position, transform.forward, out hit, startSpeed * startLifetime)) return;
			Engine.Send(gameObject, "OnParticleCollision", hit.collider.gameObject, true);
			Engine.Send(hit.collider.gameObject, "OnParticleCollision", gameObject, true);
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
		public Vector3 localVelocity;
	}

	public enum AvatarIKGoal { LeftHand }

	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		readonly Dictionary<string, float> curveTime = new Dictionary<string, float>();
		List<Curve> curves = new List<Curve>();
		class Curve { public string param; public System.Func<Animator, bool> state; public float length, from, to; }
		public float speed = 1;
		/// <summary>A float that a clip of the controller animates (its curve bears the parameter's name): while the
		/// state that plays the clip is on, the float is 1 from `from` to `to` seconds into each `length` of it, else 0.</summary>
		public void AddCurve(string param, System.Func<Animator, bool> state, float length, float from, float to)
		{
			curves.Add(new Curve { param = param, state = state, length = length, from = from, to = to });
		}
		internal override void Tick()
		{
			foreach (Curve c in curves)
			{
				float t;
				bool on = c.state(this);
				curveTime.TryGetValue(c.param, out t);
				t = on ? (t + Time.deltaTime * speed) % c.length : 0;
				curveTime[c.param] = t;
				values[c.param] = on && t >= c.from && t < c.to ? 1f : 0f;
			}
		}
		public void SetBool(string n, bool v) { values[n] = v; }
		public bool GetBool(string n) { object v; return values.TryGetValue(n, out v) && (bool)v; }
		public void SetFloat(string n, float v) { values[n] = v; }
		public float GetFloat(string n) { object v; return values.TryGetValue(n, out v) ? (float)v : 0; }
		/// <summary>
		/// This and the six methods below do nothing in this stub, whereas Unity's Animator applies
		/// layer weights and inverse kinematics goals to the pose.
		/// </summary>
		public void SetLayerWeight(int layer, float w) { }
		public void SetIKPosition(AvatarIKGoal g, Vector3 p) { }
		public void SetIKRotation(AvatarIKGoal g, Quaternion r) { }
		public void SetIKPositionWeight(AvatarIKGoal g, float w) { }
		public void SetIKRotationWeight(AvatarIKGoal g, float w) { }
		public void SetLookAtWeight(float w) { }
		public void SetLookAtPosition(Vector3 p) { }
	}

	public class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5, fieldOfView = 60, nearClipPlane = 0.3f, farClipPlane = 1000;
		public static Camera main
		{
			get
			{
				GameObject g = GameObject.FindWithTag("MainCamera");
				return g != null ? g.GetComponent<Camera>() : null;
			}
		}
		/// <summary>
		/// Unity's Camera.current is the camera that is rendering at the moment and null outside
		/// rendering; this stub always gives the main camera.
		/// </summary>
		public static Camera current { get { return main; } }
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }

		// Half the view's height and width at a distance in front of the camera.
		Vector2 Half(float z)
		{
			float h = orthographic ? orthographicSize : Mathf.Abs(z) * Mathf.Sin(fieldOfView * 0.5f * Mathf.Deg2Rad) / Mathf.Cos(fieldOfView * 0.5f * Mathf.Deg2Rad);
			return new Vector2(h * aspect, h);
		}
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			Vector2 h = Half(l.z);
			return new Vector3(h.x == 0 ? 0.5f : l.x / h.x * 0.5f + 0.5f, h.y == 0 ? 0.5f : l.y / h.y * 0.5f + 0.5f, l.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			Vector2 h = Half(v.z);
			return transform.position + transform.rotation * new Vector3((v.x - 0.5f) * 2 * h.x, (v.y - 0.5f) * 2 * h.y, v.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = WorldToViewportPoint(p);
			return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 s) { return ViewportToWorldPoint(new Vector3(s.x / Screen.width, s.y / Screen.height, s.z)); }
		public Ray ScreenPointToRay(Vector3 s)
		{
			Vector3 a = ScreenToWorldPoint(new Vector3(s.x, s.y, nearClipPlane)), b = ScreenToWorldPoint(new Vector3(s.x, s.y, farClipPlane));
			return new Ray(a, b - a);
		}
		/// <summary>Whether a box lies at least partly inside this camera's view.</summary>
		internal bool Sees(Bounds b)
		{
			Vector3 c = WorldToViewportPoint(b.center);
			Vector2 h = Half(c.z);
			float ex = h.x == 0 ? 0 : b.extents.x / h.x * 0.5f, ey = h.y == 0 ? 0 : b.extents.y / h.y * 0.5f;
			return c.z + b.extents.z > 0 && c.x + ex >= 0 && c.x - ex <= 1 && c.y + ey >= 0 && c.y - ey <= 1;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}
}
