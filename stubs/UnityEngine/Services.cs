// Stand-in of the Unity engine (not the engine itself): Time, Input, Screen, Application, Debug, Gizmos,
// PlayerPrefs (kept in a file) and Resources (a registry that the host fills).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime, time, fixedTime, unscaledDeltaTime, realtimeSinceStartup, timeSinceLevelLoad;
		public static float timeScale = 1;
		public static int frameCount;
		static float fixedStep = 0.02f;
		/// <summary>The engine takes no physics step of zero length: a step of 0 or less is clamped to a small minimum.</summary>
		public static float fixedDeltaTime { get { return fixedStep; } set { fixedStep = Math.Max(value, 0.0001f); } }
		internal static void Reset()
		{
			deltaTime = time = fixedTime = unscaledDeltaTime = realtimeSinceStartup = timeSinceLevelLoad = 0;
			timeScale = 1; fixedDeltaTime = 0.02f; frameCount = 0;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId, tapCount;
		public Vector2 position, deltaPosition;
		public float deltaTime;
		public TouchPhase phase;
	}

	public enum KeyCode { Escape, X }

	/// <summary>Input as the host sets it for the coming frame.</summary>
	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>();
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration, mousePosition;
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int i) { return touches[i]; }

		public static void SetKey(string key, bool pressed)
		{
			key = key.ToLowerInvariant();
			if (pressed && held.Add(key)) down.Add(key);
			if (!pressed) held.Remove(key);
		}
		public static void SetKey(KeyCode key, bool pressed) { SetKey(key.ToString(), pressed); }
		public static bool GetKey(string key) { return held.Contains(key.ToLowerInvariant()); }
		public static bool GetKey(KeyCode key) { return GetKey(key.ToString()); }
		public static bool GetKeyDown(string key) { return down.Contains(key.ToLowerInvariant()); }
		/// <summary>
		/// Always 0 in this stub. Unity returns the axis value from the input settings.
		/// </summary>
		public static float GetAxis(string name) { return 0; }
		internal static void EndFrame() { down.Clear(); }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed values here. Unity reports the real window size.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static string loadedLevelName = "";
		public static void Quit() { Debug.Log("Application.Quit"); Engine.QuitRequested = true; }
		public static void LoadLevel(string name) { Engine.RequestLevel(name); }
	}

	public static class Debug
	{
		public static TextWriter Out = Console.Out;
		public static void Log(object m) { Out.WriteLine(m); }
		public static void LogError(object m) { Out.WriteLine("Error: " + m); }
		/// <summary>As the console shows it: the exception and the frames of the scripts it passed through.</summary>
		public static void LogException(Exception e)
		{
			Engine.Exceptions.Add(e);
			Out.WriteLine(e.GetType().Name + ": " + e.Message);
			foreach (string f in (e.StackTrace ?? "").Split('\n'))
				if (!f.Contains(" System.") && !f.Contains("UnityEngine.Engine")) Out.WriteLine(f.TrimEnd());
		}
		/// <summary>
		/// Draws nothing here. Unity draws the ray or line in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color c, float duration) { }
		public static void DrawLine(Vector3 a, Vector3 b, Color c) { }
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawRay(Vector3 start, Vector3 dir) { }
	}

	/// <summary>Saved in the file that PLAYERPREFS_PATH names, else playerprefs.txt in the working folder.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> data;
		static string Path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "playerprefs.txt"; } }
		static Dictionary<string, string> Data
		{
			get
			{
				if (data != null) return data;
				data = new Dictionary<string, string>();
				if (File.Exists(Path))
					foreach (string line in File.ReadAllLines(Path))
					{
						int tab = line.IndexOf('\t');
						if (tab > 0) data[line.Substring(0, tab)] = line.Substring(tab + 1);
					}
				return data;
			}
		}
		/// <summary>Forgets what was read, so the next call reads the file again (a new start).</summary>
		public static void Reload() { data = null; }
		static void Set(string key, string value)
		{
			Data[key] = value;
			// Every set writes the whole file at once. Unity writes only on Save or when the
			// application quits.
			Save();
		}
		static string Get(string key) { string v; return Data.TryGetValue(key, out v) ? v : null; }
		public static bool HasKey(string key) { return Data.ContainsKey(key); }
		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> p in Data) lines.Add(p.Key + "\t" + p.Value);
			File.WriteAllLines(Path, lines);
		}
		public static void SetInt(string key, int v) { Set(key, v.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float v) { Set(key, v.ToString("R", CultureInfo.InvariantCulture)); }
		/// <summary>
		/// Line breaks become spaces, because each key takes one line of the file. Unity stores the
		/// string as given.
		/// </summary>
		public static void SetString(string key, string v) { Set(key, v.Replace("\n", " ")); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int def) { int v; return int.TryParse(Get(key), NumberStyles.Any, CultureInfo.InvariantCulture, out v) ? v : def; }
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float def) { float v; return float.TryParse(Get(key), NumberStyles.Any, CultureInfo.InvariantCulture, out v) ? v : def; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string def) { return Get(key) ?? def; }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		/// <summary>The host registers what the project's Resources folders hold.</summary>
		public static void Register(string path, Object asset) { assets[path] = asset; }
		public static Object Load(string path)
		{
			Object o;
			if (assets.TryGetValue(path, out o)) return o;
			return null;
		}
		/// <summary>
		/// Does nothing here. Unity frees the assets that nothing references and returns an
		/// AsyncOperation.
		/// </summary>
		public static void UnloadUnusedAssets() { }
	}
}
