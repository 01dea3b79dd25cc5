using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class RunTests
{
	/// <summary>Play, then the intro, with these PlayerPrefs and the first-jump tutorial already seen. With plainFloors every
	/// floor gets Org's interior 0 (furniture), none of the random hazards: a test calls for what it needs. inMenu is what
	/// the user does in the menu before Play; without the helicopter it is parked once the run starts.</summary>
	public static Org StartRun(Dictionary<string, float> prefs = null, bool plainFloors = false, Action inMenu = null, bool helicopter = true)
	{
		prefs = prefs ?? new Dictionary<string, float>();
		prefs["tut1Byl"] = 1;
		Play.Start(prefs: prefs);
		Host.Wait(1.5f);
		if (plainFloors)
		{
			Play.Find<Org>().WnetrzaId = 0;
			Play.Find<Org>().IloscPozWnetrz = 1000;
		}
		if (inMenu != null) inMenu();
		Host.Tap("BtnPlay");
		Host.Wait(4.5f);
		if (!helicopter) GameObject.Find("helikopter").SetActive(false);
		return Play.Find<Org>();
	}

	[Fact]
	public void PlayRunsTheIntroAndThePlayerSmashesDownThroughEndlessFloors()
	{
		Org org = StartRun(plainFloors: true);
		You you = Play.Find<TouchNew>().Player;
		Assert.Equal(4, org.Podstrona);
		Assert.Same(org.PlayerWgrze, you.gameObject);
		Assert.False(GameObject.Find("camHolder").GetComponent<camGlob>().bankKontener.activeSelf);
		Assert.Equal(5, org.numerPietra);
		Assert.True(you.mOnGround);
		float x = you.transform.position.x;
		Host.Wait(0.5f);
		Assert.True(Mathf.Abs(you.transform.position.x - x) > 0.3f);

		for (int i = 0; i < 6; i++) { Host.Swipe("down"); Host.Wait(1.5f); }
		Assert.True(org.pietro >= 5, "floors passed: " + org.pietro);
		Assert.True(End.DestructScore >= 6);
		Assert.True(org.numerPietra > 6, "floors built: " + org.numerPietra);
		foreach (GameObject a in Play.Find<PodlogaCzek>().AObj1) Assert.Equal(1, a.audio.pitch); // landings sound at their own pitch

		Host.Tap("btnReset");
		Host.Wait(1);
		Assert.Equal(5, org.numerPietra);
		Assert.True(you.transform.position.y > -2.5f);
		Play.NoScriptThrew();
	}
}
