// The host's part of the engine: loads a scene, runs frames, feeds input and prints what the screen
// shows. Commands: tap NAME, hold NAME SECONDS, swipe left|right|up|down, key NAME, tilt X,
// wait SECONDS, show, scene NAME, quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Host
{
	public static void Start(string scene)
	{
		Engine.Clear();
		PlayerPrefs.Reload();
		Engine.Loader = Scenes.Build;
		Engine.LoadScene(scene);
	}

	public static void Frames(int n) { for (int i = 0; i < n && !Engine.QuitRequested; i++) Engine.Step(); }
	public static void Wait(float seconds) { Frames((int)Math.Ceiling(seconds / Engine.FrameTime)); }

	public static void Run(string command)
	{
		string[] w = command.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		string arg = w.Length > 1 ? w[1].Trim() : "";
		switch (w[0])
		{
			case "tap": Tap(arg); break;
			case "hold": Hold(arg.Split(' ')[0], float.Parse(arg.Split(' ')[1], CultureInfo.InvariantCulture)); break;
			case "swipe": Swipe(arg); break;
			case "key": Key(arg); break;
			case "tilt": Input.acceleration = new Vector3(float.Parse(arg, CultureInfo.InvariantCulture), 0, 0); break;
			case "wait": Wait(float.Parse(arg, CultureInfo.InvariantCulture)); break;
			case "show": Debug.Log(Show()); break;
			case "scene": Engine.LoadScene(arg); break;
			case "quit": Application.Quit(); break;
			default: Debug.Log("unknown command: " + command); break;
		}
	}

	/// <summary>An NGUI tap on the active object of that name.</summary>
	public static void Tap(string name)
	{
		GameObject g = GameObject.Find(name);
		if (g == null) { Debug.Log("nothing to tap: " + name); return; }
		UICamera.Tap(g);
		Frames(1);
	}

	/// <summary>A finger held on the object: a touch at its place on the UI camera's screen, and NGUI's OnPress at
	/// the start, OnPress(false) and OnClick at the end.</summary>
	public static void Hold(string name, float seconds)
	{
		GameObject g = GameObject.Find(name), ui = GameObject.Find("CameraNGUI");
		if (g == null) { Debug.Log("nothing to hold: " + name); return; }
		Vector3 at = (ui != null ? ui.GetComponent<Camera>() : Camera.main).WorldToScreenPoint(g.transform.position);
		Touch t = new Touch { position = at, phase = TouchPhase.Began, tapCount = 1 };
		g.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		for (float s = 0; s < seconds; s += Engine.FrameTime)
		{
			Input.touches = new[] { t };
			Frames(1);
			t.phase = TouchPhase.Stationary;
		}
		t.phase = TouchPhase.Ended;
		Input.touches = new[] { t };
		g.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
		g.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
		Frames(1);
		Input.touches = new Touch[0];
	}

	/// <summary>A finger drawn across the screen, for EasyTouch to read.</summary>
	public static void Swipe(string dir)
	{
		Vector2 d = dir == "left" ? new Vector2(-1, 0) : dir == "right" ? new Vector2(1, 0) : dir == "up" ? new Vector2(0, 1) : new Vector2(0, -1);
		Touch t = new Touch { position = new Vector2(Screen.width / 2, Screen.height / 2), phase = TouchPhase.Began, tapCount = 1 };
		for (int i = 0; i <= 6; i++)
		{
			if (i > 0)
			{
				t.deltaPosition = d * 50;
				t.position += t.deltaPosition;
				t.phase = i == 6 ? TouchPhase.Ended : TouchPhase.Moved;
			}
			t.deltaTime = Engine.FrameTime;
			Input.touches = new[] { t };
			Frames(1);
		}
		Input.touches = new Touch[0];
		Frames(1);
	}

	public static void Key(string key)
	{
		KeyCode k = (KeyCode)Enum.Parse(typeof(KeyCode), key, true);
		Input.SetKey(k, true);
		Frames(1);
		Input.SetKey(k, false);
	}

	/// <summary>The status line, then the text of every active UILabel and tk2dTextMesh.</summary>
	public static string Show()
	{
		StringBuilder s = new StringBuilder();
		Org org = UnityEngine.Object.FindObjectOfType<Org>();
		ObslMenu menu = UnityEngine.Object.FindObjectOfType<ObslMenu>();
		if (org != null)
			s.AppendFormat(CultureInfo.InvariantCulture, "Podstrona={0} GlMenuNr={1} TotalCoins={2} CollectedCoins={3} pietro={4} Life={5} DestructScore={6} timeScale={7}\n",
				org.Podstrona, menu != null ? menu.GlMenuNr : 0, org.TotalCoins, End.CollectedCoins, org.pietro, org.Life, End.DestructScore, Time.timeScale);
		else
		{
			PlayerMoj hero = UnityEngine.Object.FindObjectOfType<PlayerMoj>();
			s.AppendFormat("scene {0} hero={1}\n", Application.loadedLevelName, hero != null ? hero.transform.position.ToString() : "none");
		}
		// What takes a tap or a press: an OnClick or OnPress receiver, or a box on the UI layer that a script reads touches on.
		List<string> taps = new List<string>();
		foreach (Component c in UnityEngine.Object.FindObjectsOfType(typeof(Component)))
		{
			if (taps.Contains(c.name)) continue;
			if (c is Collider && c.gameObject.layer == 5 || c is MonoBehaviour && (Receives(c, "OnClick") || Receives(c, "OnPress"))) taps.Add(c.name);
		}
		s.AppendLine("tap: " + string.Join(" ", taps));
		foreach (UILabel l in UnityEngine.Object.FindObjectsOfType(typeof(UILabel)))
			s.AppendFormat("{0}: {1}\n", l.name, l.text);
		foreach (tk2dTextMesh m in UnityEngine.Object.FindObjectsOfType(typeof(tk2dTextMesh)))
			s.AppendFormat("{0}: {1}\n", m.name, m.text);
		return s.ToString().TrimEnd();
	}
	static bool Receives(Component c, string method) { return c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) != null; }
}
