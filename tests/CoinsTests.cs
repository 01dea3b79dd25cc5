/*
 * Checks coin and bonus scoring over whole runs. Each test starts a run and drives the player
 * through Host with swipes, taps and waits. It then checks the static counters on End and Org and
 * which objects are shown. The helpers show a Kasa interior on a built floor and time a
 * ground-pound by the player's x position. Static scores and flags outlive a test, so ResetStatics
 * and the finally block put back the ones a test changes.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class CoinsTests
{
	/// <summary>The floor of that number among the built ones.</summary>
	static RoomController Floor(Org org, int id)
	{
		// Only active floors count, so a floor that is built but hidden gives null here, as does
		// an id that no floor has.
		foreach (RoomController r in org.DomyZestaw1S) if (r.gameObject.activeSelf && r.IdPietro == id) return r;
		return null;
	}

	/// <summary>Shows the coins of a floor as Org does for the Kasa interior.</summary>
	static RoomController KasaFloor(Org org, int id)
	{
		RoomController r = Floor(org, id);
		// Kasa must be set before resetGlob, which rebuilds the floor with the flag. The two
		// frames let the coins appear before the test reads them.
		r.Kasa = true;
		r.resetGlob = true;
		Host.Frames(2);
		return r;
	}

	/// <summary>Ground-pounds once the player walks on the ground where ok(x, direction) holds, then waits for the fall.</summary>
	static void SwipeDownWhen(You you, System.Func<float, float, bool> ok)
	{
		// Waits at most 900 frames, then swipes anyway. dir is +1 when lewo is set, else -1, so ok
		// sees the player's x and heading.
		for (int f = 0; f < 900 && !(you.mOnGround && ok(you.transform.position.x, you.lewo ? 1 : -1)); f++) Host.Frames(1);
		Host.Swipe("down");
		Host.Wait(1.5f);
	}

	static void ResetStatics()
	{
		// These statics are not reset by a new run, so earlier tests would change the counts
		// checked here.
		End.CollectedCoins = 0;
		End.DestructScore = 0;
		Org.EcxNal = 0;
		Org.PodwajaczKasy = false;
		Org.Dopalacz = false;
	}

	[Fact]
	public void CoinsOfAFloorCountAndAllOfThemTakenBeforeLandingGiveTheBonus()
	{
		Org org = RunTests.StartRun(plainFloors: true);
		You you = Play.Find<TouchNew>().Player;
		ResetStatics();

		// Coming down through the column of coins (the player walks on as it falls, and a try may miss).
		RoomController floor = null;
		// Tries floors 1 to 5 until a landing leaves EcxNal above zero. If all five miss, floor is
		// the last one tried and the asserts below fail.
		for (int id = 1; id <= 5 && Org.EcxNal == 0; id++)
		{
			floor = KasaFloor(org, id);
			Assert.All(floor.MonPackSkr[0].Obiekty, m => Assert.True(m.activeInHierarchy));
			float col = floor.MonKont.position.x;
			// Swipes when x + dir is within 0.1 of the coin column. With the column at 2.0 and dir
			// 1, that is x between 0.9 and 1.1.
			SwipeDownWhen(you, (x, dir) => Mathf.Abs(x + dir - col) < 0.1f);
		}
		Assert.All(floor.MonPackSkr[0].Obiekty, m => Assert.False(m.activeSelf));
		float coins = End.CollectedCoins;
		Assert.True(coins >= 4, "coins: " + coins);
		Assert.Equal(coins.ToString(), org.MoneyinGame.text);
		Assert.True(End.DestructScore > 0);
		Assert.True(floor.podlogaDotknieta);
		// Taking every coin of the floor before landing starts the streak at 1, and the bonus sign
		// shows that number.
		Assert.Equal(1, Org.EcxNal);
		GameObject sign = floor.bonusEx[Org.BExcelId];
		Assert.True(sign.activeSelf);
		Assert.Equal("1", sign.GetComponent<bonusP>().numerL.text);
		Host.Wait(2);
		Assert.False(sign.activeSelf);

		// Coming down away from the next floor's coins (the bomb well off them, not at a wall): landing with
		// coins left ends the streak.
		floor = KasaFloor(org, floor.IdPietro + 1);
		float away = floor.MonKont.position.x;
		// Swipes near the middle (|x| < 1.1) while heading away from the coins (x - away has the
		// sign of dir), and half a step on still more than 1.2 from them.
		SwipeDownWhen(you, (x, dir) => Mathf.Abs(x) < 1.1f && (x - away) * dir > 0 && Mathf.Abs(x + dir * 0.5f - away) > 1.2f);
		for (int i = 0; i < 30 && !floor.podlogaDotknieta; i++) Host.Wait(0.1f);
		Assert.True(floor.podlogaDotknieta);
		Assert.Contains(floor.MonPackSkr[0].Obiekty, m => m.activeSelf);
		Assert.Equal(0, Org.EcxNal);
		Assert.False(floor.bonusEx[0].activeSelf || floor.bonusEx[1].activeSelf);
		Play.NoScriptThrew();
	}

	[Fact]
	public void ABrokenSafeBurstsItsCoinsAndTheBoughtDoublerCountsEveryCoinTwice()
	{
		// The callback runs in the menu before the run starts. Owning item 15 is what sets
		// Org.PodwajaczKasy, as the next assert shows.
		Org org = RunTests.StartRun(plainFloors: true, inMenu: () => Play.Find<Org>().StorePlayerObj[15] = true); // the doubler, bought
		You you = Play.Find<TouchNew>().Player;
		Assert.True(Org.PodwajaczKasy);
		End.CollectedCoins = 0;

		GameObject safe = Floor(org, 0).KasaObj.transform.Find("sejf").gameObject;
		SwipeDownWhen(you, (x, dir) => Mathf.Abs(x + dir * 0.5f - safe.transform.position.x) < 0.1f);
		Assert.False(safe.activeSelf);
		sejfKont burst = org.monKont[0].GetComponent<sejfKont>();
		Assert.All(burst.monetki, m => Assert.False(m.activeSelf));
		// Each burst coin counts twice, so the total is at least twice their number and always
		// even.
		Assert.True(End.CollectedCoins >= 2 * burst.monetki.Length, "coins: " + End.CollectedCoins);
		Assert.Equal(0, End.CollectedCoins % 2);
		// PodwajaczKasy stays set after the run, so it is cleared for the tests that follow.
		ResetStatics();
		Play.NoScriptThrew();
	}

	[Fact]
	public void ALongStreakOfSmashedBlocksShowsMegaAShortOneNiceAndLessNothing()
	{
		Org org = RunTests.StartRun(plainFloors: true);
		ResetStatics();
		foreach (int blocks in new[] { 40, 22, 12 })
		{
			// Setting spamSkrawki once per frame counts one smashed block per frame.
			for (int i = 0; i < blocks; i++) { Org.spamSkrawki = true; Host.Frames(1); }
			Host.Wait(0.7f);
			Assert.Equal(blocks > 30, org.MegaBouns.activeSelf);
			// Nice shows only for 21 to 25 blocks and Mega above 30. So 40 gives Mega, 22 gives
			// Nice, and 12 gives neither.
			Assert.Equal(blocks > 20 && blocks < 26, org.NiceBouns.activeSelf);
			Host.Wait(1.5f);
			Assert.False(org.MegaBouns.activeSelf || org.NiceBouns.activeSelf);
		}
		// DestructScore adds up every block of the three streaks: 40 + 22 + 12 = 74.
		Assert.Equal(74, End.DestructScore);
		Play.NoScriptThrew();
	}

	[Fact]
	public void TheFirstJumpAndFirstRocketTutorialsShowOnceStopTimeAndATapCloses()
	{
		Play.Start();
		Host.Wait(1.5f);
		Host.Tap("BtnPlay");
		Host.Wait(4.5f);
		Org org = Play.Find<Org>();
		Assert.True(org.tut1.activeSelf);
		// The tutorial stops time, so the second tutorial does not come during the next two
		// seconds.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("tut1Byl"));
		Host.Wait(2);
		Assert.False(org.tut2.activeSelf);

		Host.Tap("tutorial1");
		Host.Wait(1.2f);
		Assert.False(org.tut1.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Host.Wait(3);
		Assert.True(org.tut2.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Host.Tap("tutorial2");
		Host.Wait(1.2f);
		Assert.False(org.tut2.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Play.NoScriptThrew();

		// The next start shows them no more; the first rocket bought shows its own tutorial the same way.
		Play.Restart();
		Host.Wait(1.5f);
		Play.Find<Org>().StorePlayerObj[14] = true; // a rocket, bought
		Host.Tap("BtnPlay");
		Host.Wait(4.5f);
		org = Play.Find<Org>();
		try
		{
			Assert.False(org.tut1.activeSelf || org.tut2.activeSelf);
			Assert.True(org.tut4.activeSelf);
			Assert.Equal(0, Time.timeScale);
			Assert.Equal(1, PlayerPrefs.GetInt("tut4Byl"));
			Host.Tap("tutorial4");
			Host.Wait(1.2f);
			Assert.False(org.tut4.activeSelf);
			Assert.Equal(1, Time.timeScale);
			Assert.NotNull(Play.Find<TouchNew>().Player);
			Play.NoScriptThrew();
		}
		finally { Org.Dopalacz = false; }
	}

	[Fact]
	public void BackDuringTheFirstJumpTutorialEndsTheRunAndTheFramesGoOn()
	{
		Play.Start();
		Host.Wait(1.5f);
		Host.Tap("BtnPlay");
		Host.Wait(3.5f);
		// Escape comes during the first tutorial, while time is stopped. Ending the run must set
		// the time scale back to 1, or Time.time would not advance.
		Host.Key("escape");
		float time = Time.time;
		Host.Wait(0.5f);
		Assert.Equal(5, Play.Find<Org>().Podstrona);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Time.time > time + 0.4f);
		Play.NoScriptThrew();
	}
}
