// The host's part: what a scene file would hold. Objects are made by name, the project's components
// added and their inspector fields set; Blanks then gives every object field of a script left
// unset a blank object of its type (missing art and sound are blank placeholders; an object named as a
// sound source gets an AudioSource).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Scene
{
	static readonly List<GameObject> made = new List<GameObject>();

	public static GameObject Obj(string name, params Type[] components) { return Obj(name, null, components); }
	public static GameObject Obj(string name, GameObject parent, params Type[] components)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		foreach (Type t in components) g.AddComponent(t);
		made.Add(g);
		return g;
	}
	public static T Add<T>(GameObject g) where T : Component { return g.GetComponent<T>() ?? g.AddComponent<T>(); }
	public static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
	public static GameObject Prefab(GameObject g) { Engine.MakePrefab(g); return g; }
	public static AudioClip Clip(string name) { return new AudioClip(name); }
	public static GameObject[] Objs(string name, int n, GameObject parent, params Type[] components)
	{
		GameObject[] a = new GameObject[n];
		for (int i = 0; i < n; i++) a[i] = Obj(name + i, parent, components);
		return a;
	}
	public static T[] Of<T>(GameObject[] objs) where T : Component
	{
		return Array.ConvertAll(objs, g => g.GetComponent<T>());
	}

	/// <summary>Gives every unset object field of every component made so far its object's own component of that
	/// type where it has one, else a blank of its type: the scene's
	/// own script where there is one, else a new object named Type.field (one for each script type, inactive so
	/// that it never runs on its own). A blank for a prefab lies inside the prefab; a prefab's script
	/// field is left to the code that finds its script at run time.</summary>
	public static void Blanks()
	{
		Dictionary<object, Component> scripts = new Dictionary<object, Component>();
		foreach (GameObject g in made)
			if (g.activeInHierarchy) foreach (Component c in g.GetComponents<Component>()) if (!scripts.ContainsKey(c.GetType())) scripts[c.GetType()] = c;
		for (int i = 0; i < made.Count; i++)
			foreach (Component c in made[i].GetComponents<Component>())
			{
				if (c.GetType().Assembly != typeof(Org).Assembly) continue;
				GameObject root = made[i].transform.root.gameObject;
				bool prefab = Engine.IsPrefab(root);
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					if (f.GetValue(c) as Object != null || f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
					Component own = typeof(Component).IsAssignableFrom(f.FieldType) && f.FieldType != typeof(Transform) && c.GetType() != f.FieldType ? made[i].GetComponent(f.FieldType) : null;
					object blank = own ?? Blank(f.FieldType, c.GetType().Name + "." + f.Name, scripts, prefab ? root : null);
					if (blank != null) f.SetValue(c, blank);
				}
			}
		made.Clear();
	}

	static object Blank(Type t, string name, Dictionary<object, Component> scripts, GameObject holder)
	{
		if (t == typeof(AudioClip)) return Clip(name);
		if (t == typeof(Material)) return new Material();
		if (t == typeof(AnimationClip)) return new AnimationClip(name, 1);
		if (t == typeof(Texture) || t == typeof(Texture2D)) return new Texture2D();
		bool game = t.Assembly == typeof(Org).Assembly;
		Component known;
		object key = holder == null ? (object)t : Tuple.Create(holder, t);
		if (game && scripts.TryGetValue(key, out known)) return known;
		if (game && holder != null) return null;
		if (t != typeof(GameObject) && (!typeof(Component).IsAssignableFrom(t) || t.IsAbstract || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour))) return null;
		GameObject g = Obj(name, holder);
		if (t == typeof(GameObject) && Regex.IsMatch(name, "sour|audio|ausio|surce|AObj", RegexOptions.IgnoreCase)) g.AddComponent<AudioSource>();
		if (t == typeof(GameObject)) return g;
		if (t == typeof(Transform)) return g.transform;
		if (!game) return g.AddComponent(t);
		g.SetActive(false);
		return scripts[key] = g.AddComponent(t);
	}
}
