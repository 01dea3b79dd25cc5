using UnityEngine;
using Xunit;

public class CasinoTests
{
	/// <summary>A run whose casino comes two floors down; the player smashes down until the casino's
	/// switch turns him into a ball.</summary>
	static KasynoS ToCasino(out Org org)
	{
		org = RunTests.StartRun(plainFloors: true, helicopter: false);
		org.tut3Byl = 1; // the casino's tutorial (wlacznikKulki -> Org.OdpTut3) is seen
		org.KasynoPiOld = (int)org.numerPietra + 1;
		for (int i = 0; i < 12 && !Org.wKasynie; i++)
		{
			Host.Swipe("down");
			for (int f = 0; f < 15 && !Org.wKasynie; f++) Host.Wait(0.1f);
		}
		Assert.True(Org.wKasynie, "no casino after " + org.pietro + " floors");
		return Play.Find<KasynoS>();
	}

	static void Tilt(float x, float seconds)
	{
		Host.Run("tilt " + x);
		Host.Wait(seconds);
		Host.Run("tilt 0");
	}

	[Fact]
	public void TheBallBreaksTheBulbsTheSafePaysOutAndTheExitGivesBackThePlayer()
	{
		Org org;
		KasynoS k = ToCasino(out org);
		You you = Play.Find<TouchNew>().Player;
		Assert.False(you.enabled);
		Assert.True(you.KulkaObj.activeSelf);
		Assert.True(you.GetComponent<kulka>().enabled);
		Assert.True(k.IsInside);
		Assert.Equal(2, k.IloscDoRozw);
		Assert.Equal(0, k.BulbsBroken);

		// Tilting rolls the bouncing ball over the bulbs, into the chips and the atom balls.
		float coins = End.CollectedCoins;
		for (int i = 0; i < 10 && !k.rozbitySejf; i++) Tilt(i % 2 == 0 ? -1 : 1, 1.5f);
		Assert.True(k.rozbitySejf);
		Assert.Equal(3, k.BulbsBroken);
		Assert.Equal(1, org.ZdobKasyno);
		Tilt(1, 1.5f);
		Assert.True(End.CollectedCoins >= coins + 5, "coins " + (End.CollectedCoins - coins));
		Assert.True(Org.wKasynie);

		// The bumpers fold away, the ball drops onto the exit and the player walks again.
		for (int i = 0; i < 6 && Org.wKasynie; i++) Tilt(i % 2 == 0 ? -1 : 1, 1);
		Assert.False(Org.wKasynie);
		Assert.True(you.enabled);
		Assert.False(you.KulkaObj.activeSelf);
		Assert.False(k.GumaSkr[0].MyKol.enabled);
		Assert.False(k.IsInside);
		Assert.Equal(0, k.IloscDoRozw);
		Assert.True(org.CasClear);
		Assert.False(org.CasinoLong);
		Host.Wait(3);
		Achiv achiv = Play.Find<Achiv>();
		Assert.True(achiv.AchivMent[3]);
		Assert.Equal("DEMOLITION MASTER", achiv.tytulLab1.text);

		float pietro = org.pietro;
		for (int i = 0; i < 3 && org.pietro == pietro; i++) { Host.Swipe("down"); Host.Wait(1.5f); }
		Assert.True(org.pietro > pietro);
		Play.NoScriptThrew();
	}

	[Fact]
	public void BreakingTheBankWithinFiveSecondsGivesTheFastCasinoAchievementToo()
	{
		Org org;
		KasynoS k = ToCasino(out org);
		// Every bulb and chip still whole is hit at once, as a lucky burst would break them.
		foreach (zarowka z in k.ZarokwiSkr) if (!z.rozbity) z.Dostalem();
		foreach (GameObject z in k.KulZeton) if (z.activeSelf) z.GetComponent<kulSciana>().Dostalem();
		Assert.True(k.rozbitySejf);
		for (int i = 0; i < 10 && Org.wKasynie; i++) Host.Wait(0.5f);
		Assert.False(Org.wKasynie);
		Assert.True(k.timeS < 6, "timeS " + k.timeS);
		Assert.True(org.CasClear);
		Assert.True(org.CasinoFast);
		Achiv achiv = Play.Find<Achiv>();
		for (int i = 0; i < 12 && !achiv.AchivMent[4]; i++) Host.Wait(0.5f);
		Assert.True(achiv.AchivMent[3]);
		Assert.True(achiv.AchivMent[4]);
		Assert.Equal("THE GAMBLING GURU", achiv.tytulLab1.text);
		Play.NoScriptThrew();
	}
}
