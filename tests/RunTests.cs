using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class RunTests
{
	/// <summary>Play, then the intro, with the first-jump tutorial already seen; given an interior, the floors
	/// are built again all with it, as Org builds them.</summary>
	public static Org StartRun(int wnetrze = -1)
	{
		Play.Start(prefs: new Dictionary<string, float> { { "tut1Byl", 1 } });
		Host.Wait(1.5f);
		Host.Tap("BtnPlay");
		Host.Wait(4.5f);
		Org org = Play.Find<Org>();
		if (wnetrze < 0) return org;
		org.WnetrzaId = wnetrze;
		org.IloscPozWnetrz = 100;
		Host.Tap("btnReset");
		Host.Wait(1);
		return org;
	}

	[Fact]
	public void PlayRunsTheIntroAndThePlayerSmashesDownThroughEndlessFloors()
	{
		Org org = StartRun(0);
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

		Host.Tap("btnReset");
		Host.Wait(1);
		Assert.Equal(5, org.numerPietra);
		Assert.True(you.transform.position.y > -2.5f);
		Play.NoScriptThrew();
	}
}
