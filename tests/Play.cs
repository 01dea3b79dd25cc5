// Starts the example's scene with PlayerPrefs in a temporary file, and drives it as a user would.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	/// <summary>A fresh start of the scene, with these PlayerPrefs saved before it.</summary>
	public static void Start(string scene = "Main", Dictionary<string, float> prefs = null)
	{
		string path = Path.Combine(Path.GetTempPath(), "prefs-" + Environment.ProcessId + ".txt");
		File.Delete(path);
		Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", path);
		PlayerPrefs.Reload();
		if (prefs != null) foreach (KeyValuePair<string, float> p in prefs) PlayerPrefs.SetFloat(p.Key, p.Value);
		UnityEngine.Random.Seed(1);
		Host.Start(scene);
	}

	/// <summary>Starts the same PlayerPrefs file again, as a second start of the game.</summary>
	public static void Restart(string scene = "Main") { Host.Start(scene); }

	public static T Find<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectOfType<T>(); }

	public static void NoScriptThrew() { Assert.Empty(Engine.Exceptions); }
}
