/*
 * Checks the main menu: its opening state, the page wheel turned by swipes, buttons and the back
 * key, the sound and music switches, the social buttons and the exit panel. Each test starts the
 * scene through Play.Start with chosen PlayerPrefs and acts through Host. It then checks
 * ObslMenu's page number GlMenuNr with the wheel's z angle through OnPage, along with label texts
 * and the Debug.Out lines that begin with WebView or Review.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void TheGameOpensOnTheMainMenuWithThePlayTime()
	{
		Play.Start(prefs: new Dictionary<string, float> { { "TotalTime", 7260 } });
		Host.Wait(1.5f);
		ObslMenu menu = Play.Find<ObslMenu>();
		Assert.True(menu.WMenu);
		Assert.True(menu.TouchG.activeSelf);
		Assert.True(menu.SMSource.audio.isPlaying);
		Assert.Equal("MuzaMMM", menu.SMSource.audio.clip.name);
		// TotalTime counts seconds: 7260 is 2 hours and 1 minute.
		Assert.Equal("2", menu.timeLebHour.text);
		Assert.Equal("1", menu.timeLebMin.text);
		// This only checks that BtnPlay is among the space-separated names on the second line of
		// Host.Show's output.
		Assert.Contains("BtnPlay", Host.Show().Split('\n')[1].Split(' '));
		Play.NoScriptThrew();
	}

	static void OnPage(float page, float z)
	{
		ObslMenu menu = Play.Find<ObslMenu>();
		Assert.Equal(page, menu.GlMenuNr);
		// Wraps the angle difference into the range -180 to 180. For example, an angle of 0
		// against z 45 gives -45 % 360 = -45, then +540 = 495, % 360 = 135, -180 = -45. The +540
		// keeps the dividend positive for differences down to -540.
		float d = ((menu.MainMenuT.localEulerAngles.z - z) % 360 + 540) % 360 - 180;
		Assert.InRange(d, -1, 1);
	}

	/// <summary>
	/// The 2.1-second wait lets the wheel finish turning before the page and angle are checked.
	/// </summary>
	static void Turn(Action act, float page, float z)
	{
		act();
		Host.Wait(2.1f);
		OnPage(page, z);
	}

	[Fact]
	public void SwipesAndButtonsTurnTheWheelAndTheStatsPageShowsTheRecords()
	{
		Play.Start(prefs: new Dictionary<string, float> { { "TotalTime", 3720 }, { "HigfFlrAch", 57 }, { "rekordScore", 1234 },
			{ "totalScore", 9876 }, { "YourLevel", 4 }, { "TotalCoins", 3500 }, { "TotalAndroidCoins", 12 } });
		Host.Wait(1.5f);
		// A second swipe within half a second of a turn is let go.
		Turn(() => { Host.Swipe("right"); Host.Swipe("right"); }, 1, -90);
		// From page 1 a right swipe goes on to page -1 at -140 degrees; the left swipes come back
		// through 1 and 0 to 2.
		Turn(() => Host.Swipe("right"), -1, -140);
		Turn(() => Host.Swipe("left"), 1, -90);
		Turn(() => Host.Swipe("left"), 0, -45);
		Turn(() => Host.Swipe("left"), 2, 45);
		Turn(() => Host.Swipe("right"), 0, -45);
		Turn(() => Host.Tap("BtnStore"), 2, 45);
		Turn(() => Host.Tap("BtnStats"), 3, 0);
		// 3720 seconds is 1 hour and 2 minutes.
		Assert.Equal("1", Get("LabHours"));
		Assert.Equal("2", Get("LabMinutes"));
		Assert.Equal("57", Get("LabBestFloor"));
		Assert.Equal("1234", Get("LabBestScore"));
		Assert.Equal("9876", Get("LabTotalScore"));
		Assert.Equal("4", Get("LabLevel"));
		Assert.Equal("12", Get("LabAndroidCoins"));
		Assert.Equal("3500", Get("LabCoins"));
		Turn(() => Host.Tap("BtnStatsBack"), 0, -45);
		Play.NoScriptThrew();
	}

	static string Get(string label) { return GameObject.Find(label).GetComponent<UILabel>().text; }

	[Fact]
	public void SoundAndMusicButtonsSwitchTheListenerAndTheMusic()
	{
		Play.Start();
		Host.Wait(1.5f);
		AudioSource music = Play.Find<ObslMenu>().SMSource.audio;
		// The finally block restores the static switches and the listener volume, so later tests
		// start with sound on.
		try
		{
			Host.Tap("BtnSound");
			Host.Frames(1);
			Assert.False(Org.Sound);
			Assert.Equal(0, AudioListener.volume);
			Assert.True(GameObject.Find("SoundOff") != null);
			Host.Tap("BtnMusic");
			Host.Frames(1);
			Assert.False(Org.Music);
			Assert.Equal(0, music.volume);
			Assert.True(GameObject.Find("MusicOff") != null);
			Host.Tap("BtnSound");
			Host.Tap("BtnMusic");
			Host.Frames(1);
			Assert.True(Org.Sound && Org.Music);
			Assert.Equal(1, AudioListener.volume);
			// When switched back on, the music returns to 0.65, not 1.
			Assert.Equal(0.65f, music.volume);
			Assert.Null(GameObject.Find("SoundOff"));
			Assert.Null(GameObject.Find("MusicOff"));
			Play.NoScriptThrew();
		}
		finally
		{
			Org.Sound = Org.Music = true;
			AudioListener.volume = 1;
		}
	}

	[Fact]
	public void LikesGiveCoinsOnceAndLinksOpenTheirPages()
	{
		Play.Start(prefs: new Dictionary<string, float> { { "TotalCoins", 100 } });
		Host.Wait(1.5f);
		// Debug.Out is captured so that the web and review calls can be checked in the order of
		// the taps.
		TextWriter console = UnityEngine.Debug.Out;
		StringWriter log = new StringWriter();
		UnityEngine.Debug.Out = log;
		try
		{
			foreach (string b in new[] { "BtnFacebook", "BtnTwitter", "BtnMoreGames", "BtnRate", "BtnFaceLike", "BtnTwitterLike", "BtnYoutubeLike" })
				Host.Tap(b);
			Host.Wait(1.6f);
		}
		finally { UnityEngine.Debug.Out = console; }
		// Only the lines that begin with WebView or Review are compared, so other log output does
		// not matter.
		Assert.Equal(new[] {
			"WebView: http://www.facebook.com/examplestudiogames", "WebView: https://twitter.com/Example_Studio",
			"WebView: http://www.studio.example/our-games/", "Review prompt: Do you like this game? - Please rate so we can keep the free updates coming",
			"WebView: http://www.facebook.com/examplestudio", "WebView: https://twitter.com/ExampleStudio",
			"WebView: https://www.youtube.com/user/examplestudiogames" }, Array.FindAll(log.ToString().Split(Environment.NewLine), l => l.StartsWith("WebView") || l.StartsWith("Review")));
		// Starting from 100, the like taps add 600 coins in all, and the three like containers are
		// removed.
		Assert.Equal(700, Play.Find<Org>().TotalCoins);
		foreach (string k in new[] { "FaceLikeKont", "TwiterKont", "youtubeKont" }) Assert.Null(GameObject.Find(k));
		Play.NoScriptThrew();

		// After a restart with the same prefs the like containers stay gone, so their coins can
		// only be earned once.
		Play.Restart();
		Host.Frames(2);
		foreach (string k in new[] { "FaceLikeKont", "TwiterKont", "youtubeKont" }) Assert.Null(GameObject.Find(k));
		Play.NoScriptThrew();
	}

	[Fact]
	public void TheBackKeyStepsBackToTheMainPageAndThenOffersTheExit()
	{
		Play.Start();
		Host.Wait(1.5f);
		Host.Swipe("right");
		Host.Wait(0.6f);
		Host.Swipe("right");
		Host.Wait(0.6f);
		// Two right swipes 0.6 seconds apart reach page -1; back goes to page 1, then to the main
		// page 0.
		OnPageAfterBack(1);
		OnPageAfterBack(0);
		Host.Tap("BtnStore");
		OnPageAfterBack(0);
		Host.Tap("BtnStats");
		OnPageAfterBack(0);
		Assert.Null(GameObject.Find("panExir"));
		// On the main page the back key slides out the exit panel. The first pass closes it with
		// btn_exitTotal, and the second leaves it open so that btn_yesExit can request the quit.
		for (int i = 0; i < 2; i++)
		{
			Host.Key("escape");
			Host.Wait(0.6f);
			panExir panel = Play.Find<panExir>();
			Assert.True(panel.wysun);
			Assert.Equal(44.71602f, panel.karta.transform.localPosition.y, 2);
			OnPage(0, -45);
			if (i == 0)
			{
				Host.Tap("btn_exitTotal");
				Host.Wait(0.5f);
				Assert.False(panel.gameObject.activeSelf);
				Assert.False(panel.wysun);
			}
		}
		Host.Tap("btn_yesExit");
		Assert.True(Engine.QuitRequested);
		Play.NoScriptThrew();
	}

	static void OnPageAfterBack(float page)
	{
		// The 0.5-second wait lets the menu handle the key before GlMenuNr is read.
		Host.Key("escape");
		Host.Wait(0.5f);
		Assert.Equal(page, Play.Find<ObslMenu>().GlMenuNr);
	}
}
