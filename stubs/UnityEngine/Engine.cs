// Stand-in of the Unity engine (not the engine itself): the player loop that the host drives.
// The host loads a scene (BeginLoad, create objects, EndLoad), then calls Step once a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static int loading;
		static string levelToLoad;
		static float fixedLeft;
		static long waits;

		/// <summary>Seconds of real time one frame takes (fixed, so runs repeat).</summary>
		public static float FrameTime = 1f / 60f;
		/// <summary>Builds the scene of that name; set by the host.</summary>
		public static Action<string> Loader;
		public static bool QuitRequested;
		public static readonly List<Exception> Exceptions = new List<Exception>();

		public static void BeginLoad() { loading++; }
		public static void EndLoad()
		{
			if (--loading > 0) return;
			foreach (GameObject g in All()) if (g.activeInHierarchy) Activate(g);
		}
		/// <summary>Destroys every object, then builds the named scene.</summary>
		public static void LoadScene(string name)
		{
			// Every root object is destroyed, with no exception for the objects that Unity's
			// DontDestroyOnLoad keeps across scene loads.
			foreach (GameObject g in All()) if (g.transform.parent == null) DestroyNow(g);
			objects.RemoveAll(g => g.destroyed);
			Application.loadedLevelName = name;
			Time.timeSinceLevelLoad = 0;
			BeginLoad();
			try { Loader(name); }
			finally { EndLoad(); }
		}
		/// <summary>Removes every object, for a fresh start.</summary>
		public static void Clear()
		{
			foreach (GameObject g in objects.ToArray()) g.destroyed = true;
			objects.Clear(); doomed.Clear(); Exceptions.Clear();
			levelToLoad = null; QuitRequested = false; fixedLeft = 0; loading = 0;
			Time.Reset();
		}

		public static void Step()
		{
			float dt = FrameTime * Time.timeScale;
			Time.frameCount++;
			Time.unscaledDeltaTime = FrameTime;
			Time.realtimeSinceStartup += FrameTime;
			fixedLeft += dt;
			while (fixedLeft >= Time.fixedDeltaTime - 1e-6f && Time.timeScale > 0)
			{
				fixedLeft -= Time.fixedDeltaTime;
				Time.fixedTime += Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				Each("FixedUpdate");
				Physics.Simulate(Time.fixedDeltaTime);
			}
			Time.deltaTime = dt;
			Time.time += dt;
			Time.timeSinceLevelLoad += dt;
			foreach (MonoBehaviour b in Live())
				if (!b.started && b.awoken && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					object r = Call(b, "Start", null);
					if (r is IEnumerator) StartRoutine(b, (IEnumerator)r);
				}
			Each("Update");
			Resume();
			foreach (Component c in Components()) if ((!(c is Behaviour) || ((Behaviour)c).enabled) && !c.destroyed && c.gameObject.activeInHierarchy) c.Tick();
			Each("LateUpdate");
			// Only the main camera's view counts here, tested once a frame after LateUpdate; Unity
			// raises these messages when any camera, the editor's scene view included, starts or
			// stops rendering the renderer.
			Visibility();
			foreach (KeyValuePair<Object, float> d in doomed.ToArray())
				if (d.Value <= Time.time) { doomed.Remove(d); DestroyNow(d.Key); }
			objects.RemoveAll(g => g.destroyed);
			Input.EndFrame();
			if (levelToLoad != null) { string n = levelToLoad; levelToLoad = null; LoadScene(n); }
		}

		// OnBecameVisible / OnBecameInvisible when a renderer enters or leaves the main camera's view.
		static void Visibility()
		{
			Camera cam = Camera.main;
			if (cam == null) return;
			foreach (Component c in Components())
			{
				Renderer r = c as Renderer;
				if (r == null || r.destroyed || !r.gameObject.activeInHierarchy) continue;
				bool seen = r.enabled && cam.Sees(r.bounds);
				if (seen == r.seen) continue;
				r.seen = seen;
				Send(r.gameObject, seen ? "OnBecameVisible" : "OnBecameInvisible", null, true);
			}
		}

		/// <summary>An animation event: its function is called on the object's scripts.</summary>
		internal static void SendEvent(GameObject g, AnimationEvent e)
		{
			if (!Send(g, e.functionName, null, false)) Debug.LogError("AnimationEvent '" + e.functionName + "' on '" + g.name + "' has no receiver!");
		}

		internal static void RequestLevel(string name) { levelToLoad = name; }

		internal static void Register(GameObject g) { objects.Add(g); }
		/// <summary>Takes a loaded object out of the scene: it becomes a prefab that only Instantiate copies.</summary>
		public static void MakePrefab(GameObject g) { g.prefab = true; }
		public static bool IsPrefab(GameObject g) { return g.transform.root.gameObject.prefab; }
		internal static List<GameObject> All()
		{
			List<GameObject> l = new List<GameObject>();
			foreach (GameObject g in objects) if (!g.destroyed && !IsPrefab(g)) l.Add(g);
			return l;
		}
		static List<Component> Components()
		{
			List<Component> l = new List<Component>();
			foreach (GameObject g in All()) l.AddRange(g.components);
			return l;
		}
		static IEnumerable<MonoBehaviour> Live()
		{
			foreach (Component c in Components()) if (c is MonoBehaviour) yield return (MonoBehaviour)c;
		}
		static void Each(string method)
		{
			foreach (MonoBehaviour b in Live())
				if (b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Call(b, method, null);
		}

		internal static MethodInfo Method(Type t, string name)
		{
			string key = t.FullName + "." + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type s = t; s != null && m == null && s != typeof(MonoBehaviour); s = s.BaseType)
				foreach (MethodInfo c in s.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					if (c.Name == name && c.GetParameters().Length <= 1 && (m == null || c.GetParameters().Length == 1)) m = c;
			methods[key] = m;
			return m;
		}
		/// <summary>Calls a script's method by name as the engine does; what it throws goes to the console.</summary>
		internal static object Call(MonoBehaviour b, string name, object arg) { bool found; return Call(b, name, arg, out found); }
		static object Call(MonoBehaviour b, string name, object arg, out bool found)
		{
			MethodInfo m = Method(b.GetType(), name);
			found = m != null;
			if (m == null) return null;
			object[] args = null;
			if (m.GetParameters().Length == 1)
			{
				Type p = m.GetParameters()[0].ParameterType;
				if (arg != null && !p.IsInstanceOfType(arg) && arg is IConvertible && typeof(IConvertible).IsAssignableFrom(p)) arg = Convert.ChangeType(arg, p);
				args = new[] { arg ?? (p.IsValueType ? Activator.CreateInstance(p) : null) };
			}
			try { return m.Invoke(b, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			catch (ArgumentException e) { Debug.LogException(e); }
			return null;
		}
		internal static bool Send(GameObject g, string name, object arg, bool requireActive)
		{
			if (requireActive && !g.activeInHierarchy) return false;
			bool any = false;
			foreach (Component c in g.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null || b.destroyed) continue;
				bool found;
				object r = Call(b, name, arg, out found);
				if (r is IEnumerator) StartRoutine(b, (IEnumerator)r);
				any |= found;
			}
			return any;
		}

		internal static void Fill(Component c)
		{
			if (!(c is MonoBehaviour)) return;
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
			{
				if (!(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.IsInitOnly || f.GetValue(c) != null) continue;
				if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
				else if (f.FieldType == typeof(string)) f.SetValue(c, "");
				else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(f.FieldType));
			}
		}
		internal static void Added(Component c)
		{
			if (loading == 0 && c.gameObject.activeInHierarchy) Wake(c);
		}
		static void Wake(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null || c.destroyed) return;
			if (!b.awoken) { b.awoken = true; Call(b, "Awake", null); }
			if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Call(b, "OnEnable", null);
		}
		static void Activate(GameObject g)
		{
			foreach (Component c in g.components.ToArray()) Wake(c);
		}
		static bool ActiveBelow(GameObject n, GameObject top)
		{
			for (Transform t = n.transform; t != null && t.gameObject != top; t = t.parent) if (!t.gameObject.selfActive) return false;
			return true;
		}
		internal static void ActiveChanged(GameObject g, bool was)
		{
			bool now = g.activeInHierarchy;
			if (was == now || loading > 0 || IsPrefab(g)) return;
			foreach (GameObject n in g.transform.Tree())
			{
				if (!ActiveBelow(n, g)) continue;
				if (now) Activate(n);
				else
					foreach (Component c in n.components.ToArray())
					{
						if (c is Animation) ((Animation)c).Stop();
						MonoBehaviour b = c as MonoBehaviour;
						if (b == null) continue;
						b.routines.Clear();
						if (b.awoken && b.enabled) Call(b, "OnDisable", null);
					}
			}
		}
		internal static void EnabledChanged(Behaviour c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null || loading > 0 || !b.awoken || !b.gameObject.activeInHierarchy) return;
			Call(b, b.enabled ? "OnEnable" : "OnDisable", null);
		}

		internal static Coroutine StartRoutine(MonoBehaviour b, IEnumerator e)
		{
			Coroutine c = new Coroutine { owner = b };
			if (!b.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + b.name + "' is inactive!");
				c.done = true;
				return c;
			}
			c.stack.Push(e);
			b.routines.Add(c);
			Advance(c);
			return c;
		}
		static void Advance(Coroutine c)
		{
			while (c.stack.Count > 0 && !c.done)
			{
				IEnumerator top = c.stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); c.done = true; break; }
				if (!moved) { c.stack.Pop(); continue; }
				object y = top.Current;
				c.wakeAt = Time.time; c.waitFor = null; c.frame = Time.frameCount; c.seq = ++waits;
				if (y is IEnumerator) { c.stack.Push((IEnumerator)y); continue; }
				if (y is WaitForSeconds) c.wakeAt = Time.time + ((WaitForSeconds)y).seconds;
				else if (y is Coroutine) c.waitFor = (Coroutine)y;
				// Any other yielded value, null included, resumes in the next frame's pass after
				// Update; Unity instead resumes WaitForEndOfFrame at the end of the same frame and
				// WaitForFixedUpdate after the next FixedUpdate.
				return;
			}
			c.done = true;
		}
		// Waiting coroutines go on in the order in which they began to wait, as the engine's queue has them.
		static void Resume()
		{
			List<Coroutine> due = new List<Coroutine>();
			foreach (MonoBehaviour b in Live())
				if (!b.destroyed && b.gameObject.activeInHierarchy)
					foreach (Coroutine c in b.routines)
						if (!c.done && c.frame < Time.frameCount && Time.time >= c.wakeAt && (c.waitFor == null || c.waitFor.done)) due.Add(c);
			due.Sort((x, y) => x.seq.CompareTo(y.seq));
			foreach (Coroutine c in due) if (!c.done && c.owner.routines.Contains(c)) Advance(c);
			foreach (MonoBehaviour b in Live()) b.routines.RemoveAll(c => c.done);
		}

		internal static void Destroy(Object o, float t) { doomed.Add(new KeyValuePair<Object, float>(o, Time.time + t)); }
		internal static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			GameObject g = o as GameObject;
			Component c = o as Component;
			if (g != null)
			{
				foreach (Transform ch in g.transform.children.ToArray()) DestroyNow(ch.gameObject);
				bool on = g.activeInHierarchy;
				foreach (Component k in g.components.ToArray()) Gone(k, on);
				if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
				g.destroyed = true;
			}
			else if (c != null && !(c is Transform))
			{
				Gone(c, c.gameObject.activeInHierarchy);
				c.gameObject.components.Remove(c);
			}
			else if (c == null) o.destroyed = true;
		}
		static void Gone(Component c, bool on)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null)
			{
				b.routines.Clear();
				if (on && b.awoken && b.enabled) Call(b, "OnDisable", null);
				if (b.awoken) Call(b, "OnDestroy", null);
			}
			c.destroyed = true;
		}

		internal static Object Clone(Object o, Vector3 pos, Quaternion rot)
		{
			if ((object)o == null) throw new ArgumentException("The Object you want to instantiate is null.");
			if (o is Component) return Map(Clone(((Component)o).gameObject, pos, rot), o);
			GameObject src = o as GameObject;
			if (src == null) return o.Copy();
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject root = Copy(src, null, map);
			root.name = src.name + "(Clone)";
			root.transform.localPosition = pos;
			root.transform.localRotation = rot;
			foreach (KeyValuePair<Object, Object> p in map)
				if (p.Key is Component && !(p.Key is Transform)) CopyFields((Component)p.Key, (Component)p.Value, map);
			foreach (KeyValuePair<Object, Object> p in map) if (p.Value is Component) ((Component)p.Value).Cloned();
			if (loading == 0) foreach (GameObject n in root.transform.Tree()) if (n.activeInHierarchy) Activate(n);
			return root;
		}
		static Object Map(Object clone, Object original)
		{
			GameObject g = (GameObject)clone;
			Component c = (Component)original;
			int i = c.gameObject.components.IndexOf(c);
			return g.components[i];
		}
		static GameObject Copy(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(src.name) { tag = src.tag, layer = src.layer };
			g.selfActive = src.selfActive;
			map[src] = g;
			map[src.transform] = g.transform;
			Transform t = g.transform;
			t.localPosition = src.transform.localPosition;
			t.localRotation = src.transform.localRotation;
			t.localScale = src.transform.localScale;
			if (parent != null) t.AttachTo(parent);
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType());
				n.Attach(g);
				g.components.Add(n);
				map[c] = n;
			}
			foreach (Transform ch in src.transform.children) if (!ch.destroyed) Copy(ch.gameObject, t, map);
			return g;
		}
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component) && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				{
					bool script = from is MonoBehaviour && t.Assembly != typeof(Engine).Assembly;
					if (script && !f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) && script) continue;
					if (t == typeof(MonoBehaviour)) continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
		}
		static object Remap(object v, Dictionary<Object, Object> map)
		{
			Object o = v as Object;
			if (o != null) { Object m; return map.TryGetValue(o, out m) ? m : o; }
			Array a = v as Array;
			if (a != null)
			{
				Array n = (Array)a.Clone();
				for (int i = 0; i < n.Length && n.Rank == 1; i++) n.SetValue(Remap(n.GetValue(i), map), i);
				return n;
			}
			IList l = v as IList;
			if (l != null && v.GetType().IsGenericType)
			{
				IList n = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in l) n.Add(Remap(e, map));
				return n;
			}
			// Any other reference, such as an instance of a plain serializable class, is shared
			// between the original and the clone, whereas Unity's Instantiate gives the clone its
			// own copy of such serialized data.
			return v;
		}
	}
}
