/*
 * Drives whole runs of the scene to check dying and respawning, pausing, ending a run and the end
 * screen's tally. Each test starts a run through RunTests.StartRun with chosen PlayerPrefs, acts
 * through Host taps, swipes and waits, then checks Org, End and ObslMenu state, the labels and the
 * saved PlayerPrefs. Static fields such as Org.Pauza and End's counters outlive a test, so a test
 * either resets them in a finally block or reads their value before acting. Each test ends with
 * Play.NoScriptThrew, which fails on any exception a script raised.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class LivesTests
{
	/// <summary>
	/// GameObject.Find returns only active objects, so this reports whether the object is currently
	/// shown.
	/// </summary>
	static bool Shown(string name) { return GameObject.Find(name) != null; }
	static string Text(string label) { return GameObject.Find(label).GetComponent<UILabel>().text; }

	/// <summary>One of the game's hazards (a killing ball) where the player stands.</summary>
	static void HazardAt(Vector3 at)
	{
		// The trigger collider lets the ball register a touch with the player without pushing him.
		GameObject ball = new GameObject("kulkaZabi");
		ball.AddComponent<kulkaZabi>();
		ball.AddComponent<BoxCollider>().isTrigger = true;
		ball.transform.position = at;
	}

	[Fact]
	public void ADeathShowsTheBonesAndAHeartAndRespawnsWhileLivesLastElseEndsTheRun()
	{
		// "Safe life" from the store: one more life in the next run.
		Org org = RunTests.StartRun(new Dictionary<string, float> { { "TotalCoins", 100 } }, true, () => { Host.Tap("btnZakladkaStore2"); Host.Tap("btnKup"); }, helicopter: false);
		Assert.Equal(1, org.Life);
		You you = Play.Find<TouchNew>().Player;
		Vector3 at = you.transform.position;
		// The hazard is placed at the player's own position, so he touches it on the next physics
		// steps.
		HazardAt(at);
		Host.Frames(3);
		// Unity's overloaded == reports a destroyed object as null, so this shows that the death
		// removed the player.
		Assert.True(you == null);
		Assert.All(org.kosci, k => Assert.True(k.activeSelf));
		// The Duszek object is left within 0.1 of the spot where the player died, and the
		// respawned player later takes its x.
		Assert.InRange(org.Duszek.transform.position.x - at.x, -0.1f, 0.1f);

		// After 2 seconds the heart shows and the life bought in the store is spent; after 0.85
		// seconds more a new player stands at Duszek's x.
		Host.Wait(2);
		SerceAnim heart = Play.Find<SerceAnim>();
		Assert.NotNull(heart);
		Assert.Equal(0, org.Life);
		Host.Wait(0.85f);
		You again = Play.Find<TouchNew>().Player;
		Assert.True(again != null && again != you);
		Assert.Same(org.PlayerWgrze, again.gameObject);
		Assert.Equal(org.Duszek.transform.position.x, again.transform.position.x, 3);
		Assert.All(org.kosci, k => Assert.False(k.activeSelf));
		Assert.True(again.KontLudekObg.animation.IsPlaying("Odradzanie"));
		Assert.Equal("0", heart.fontS.text);
		// After 3 more seconds the heart is destroyed and the new player stands on a floor.
		Host.Wait(3);
		Assert.True(heart == null);
		Assert.True(again.mOnGround);

		// With no life left, leaving the tower's side ends the run.
		again.transform.position = new Vector3(2.3f, again.transform.position.y, 0);
		// With Life at 0, the death ends the run instead of respawning.
		Host.Frames(2);
		Assert.True(again == null);
		Host.Wait(2.2f);
		Assert.Null(Play.Find<SerceAnim>());
		// Page 5 is where both Org and the menu go when a run ends; End.przeliczam shows that the
		// tally has begun.
		Assert.Equal(5, org.Podstrona);
		Assert.Equal(5, Play.Find<ObslMenu>().GlMenuNr);
		Assert.All(org.kosci, k => Assert.False(k.activeSelf));
		Assert.True(Play.Find<End>().przeliczam);
		Play.NoScriptThrew();
	}

	[Fact]
	public void PauseStopsTimeAndMusicPlayResumesAndEndFinishesTheRun()
	{
		Org org = RunTests.StartRun(plainFloors: true);
		ObslMenu menu = Play.Find<ObslMenu>();
		AudioSource music = menu.SMSource.audio;
		You you = Play.Find<TouchNew>().Player;
		// The finally block clears the static pause flag, so a failure here cannot leave later
		// tests paused.
		try
		{
			Assert.True(music.isPlaying);
			Assert.True(Shown("btnpauza"));
			Assert.False(Shown("btnPlayP") || Shown("btnKoniecG"));

			Host.Tap("btnpauza");
			Host.Wait(1.5f);
			Assert.True(Org.Pauza);
			Assert.Equal(0, Time.timeScale);
			Assert.False(music.isPlaying);
			Assert.False(Shown("btnpauza"));
			// While paused, the end and play buttons sit at x -69 and 69.
			Assert.Equal(-69, menu.btnKonWGr.transform.localPosition.x, 1);
			Assert.Equal(69, menu.btnPlayGr.transform.localPosition.x, 1);
			float x = you.transform.position.x;
			Host.Wait(0.5f);
			// With Time.timeScale at 0 the player does not move, so x stays the same.
			Assert.Equal(x, you.transform.position.x);

			Host.Tap("btnPlayP");
			Host.Wait(0.5f);
			Assert.False(Org.Pauza);
			Assert.Equal(1, Time.timeScale);
			Assert.True(music.isPlaying);
			Assert.True(Shown("btnpauza"));
			Assert.False(Shown("btnPlayP") || Shown("btnKoniecG"));
			Host.Wait(0.5f);
			Assert.NotEqual(x, you.transform.position.x);

			Host.Tap("btnpauza");
			Host.Wait(0.5f);
			Host.Tap("btnKoniecG");
			Host.Frames(2);
			Assert.Equal(5, org.Podstrona);
			Assert.Equal(5, menu.GlMenuNr);
			Assert.False(Org.Pauza);
			Assert.Equal(1, Time.timeScale);
			// Ending the run destroys the player, and after a second the menu's looping music is
			// back.
			Assert.True(you == null);
			Host.Wait(1);
			Assert.True(menu.WMenu);
			Assert.False(menu.Gra.activeSelf);
			Assert.Equal("MuzaMMM", music.clip.name);
			Assert.True(music.isPlaying);

			// A second Play in the same session gets its player again.
			Host.Wait(7);
			Host.Swipe("right");
			Host.Wait(2);
			Host.Tap("BtnPlay");
			Host.Wait(5);
			for (int i = 0; i < 2; i++) { Host.Swipe("down"); Host.Wait(1.5f); }
			Assert.True(org.pietro > 0);
			Play.NoScriptThrew();
		}
		finally { Org.Pauza = false; }
	}

	/// <summary>
	/// Pauses, ends the run, then waits 7 seconds so that the end screen can finish its tally
	/// before the asserts run.
	/// </summary>
	static void EndRun()
	{
		Host.Tap("btnpauza");
		Host.Tap("btnKoniecG");
		Host.Wait(7);
	}

	[Fact]
	public void TheEndScreenTalliesTheRunRaisesTheLevelMarksRecordsAndSavesThem()
	{
		// Every floor holds the Kasa interior: a column of coins and a safe.
		Org org = RunTests.StartRun(new Dictionary<string, float> { { "TotalCoins", 1000 }, { "TotalScoreD", 1998 }, { "totalScore", 100 },
			{ "HigfFlrAch", 1 }, { "rekordScore", 2 }, { "TotalTime", 60 } }, true, () => Play.Find<Org>().WnetrzaId = 4, helicopter: false);
		// End.CollectedCoins is static, so a value left by an earlier test is read first and the
		// check below only asks for more than that.
		float left = End.CollectedCoins; // what an earlier test left
		for (int i = 0; i < 3; i++) { Host.Swipe("down"); Host.Wait(1.5f); }
		float floor = org.pietro, destr = End.DestructScore;
		// The message shows the floor and block counts if the run fell short.
		Assert.True(floor >= 2 && destr >= 3, "floors " + floor + ", blocks " + destr);
		EndRun();

		End end = Play.Find<End>();
		// The coin count is read from the label, since coins still flying to the player are
		// counted too.
		float coins = float.Parse(end.LebCons.text); // with the coins still flying to the player at the end
		Assert.True(coins > left, "coins " + coins);
		Assert.Equal(1000 + coins, org.TotalCoins);
		Assert.Equal((1000 + coins).ToString(), Text("LabTotalCoins"));
		Assert.Equal(floor.ToString(), end.lebFloor.text);
		Assert.Equal(destr.ToString(), end.LebDestruct.text);
		// The static run counters are zeroed once the tally is saved.
		Assert.Equal(0, End.DestructScore);
		Assert.Equal(0, End.CollectedCoins);
		Assert.Equal(1, org.YourLevel);
		Assert.Equal("1", Text("LabExpLevel"));
		// For example, with destr 5 the total score goes from 1998 to 2003 and crosses 2000, so
		// the level becomes 1 and the bar fills to 3 / 2000 = 0.0015.
		Assert.Equal((1998 + destr - 2000) / 2000, end.lewelPrel.fillAmount, 4);
		// Both record marks show because floor (at least 2) beats the saved 1 and destr (at least
		// 3) beats the saved 2.
		Assert.True(end.Record1.activeSelf && end.Record2.activeSelf);
		Assert.Equal(floor.ToString(), Text("LabBestFloor"));
		Assert.Equal(destr.ToString(), Text("LabBestScore"));
		Assert.Equal((100 + destr).ToString(), Text("LabTotalScore"));
		Assert.False(end.przeliczam);

		ObslMenu menu = Play.Find<ObslMenu>();
		Assert.Equal(5, menu.GlMenuNr);
		Assert.True(menu.WMenu && menu.MainMenu.activeSelf);
		Assert.Equal(0, menu.MainMenuT.localEulerAngles.z);
		Assert.Equal(1000 + coins, PlayerPrefs.GetFloat("TotalCoins"));
		Assert.Equal(1, PlayerPrefs.GetFloat("YourLevel"));
		Assert.Equal(floor, PlayerPrefs.GetFloat("HigfFlrAch"));
		Assert.Equal(destr, PlayerPrefs.GetFloat("rekordScore"));
		Assert.Equal(1998 + destr, PlayerPrefs.GetFloat("TotalScoreD"));
		Assert.Equal(60 + org.TimeS, PlayerPrefs.GetFloat("TotalTime"));
		Assert.True(org.TimeS >= 8);
		Play.NoScriptThrew();
	}

	[Fact]
	public void ARunPastFloorFiftyAsksForAReviewOnceAndNoRecordIsMarkedBelowTheBest()
	{
		Org org = RunTests.StartRun(new Dictionary<string, float> { { "rekordScore", 500 }, { "HigfFlrAch", 80 } }, true, helicopter: false);
		// Setting pietro to 51 passes the floor-fifty threshold without playing that far.
		org.pietro = 51; // as if 51 floors were passed
		// Debug.Out is swapped for a StringWriter to capture the review prompt, then restored even
		// if EndRun throws.
		TextWriter console = Debug.Out;
		StringWriter seen = new StringWriter();
		Debug.Out = seen;
		try { EndRun(); }
		finally { Debug.Out = console; }
		End end = Play.Find<End>();
		Assert.Contains("Review prompt: Do you like this game?", seen.ToString());
		Assert.True(PlayerPrefs.GetInt("zapytajORate") == 1);
		// No record marks show: 51 floors stays below the saved best of 80, and the score stays
		// below 500.
		Assert.False(end.Record1.activeSelf || end.Record2.activeSelf);
		Assert.Equal(80, PlayerPrefs.GetFloat("HigfFlrAch"));
		Assert.Equal(500, PlayerPrefs.GetFloat("rekordScore"));

		// Restart reuses the same PlayerPrefs file, so End reads back the saved zapytajORate flag.
		Play.Restart();
		Host.Wait(1.5f);
		Assert.True(Play.Find<End>().zapytajORate);
		Play.NoScriptThrew();
	}
}
