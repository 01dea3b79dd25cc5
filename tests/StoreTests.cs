/*
 * Drives the game's store, in-app purchase and achievement flows through simulated taps and checks
 * the visible UI, coin balances and saved values. Each test starts play with chosen saved floats,
 * waits for the scene to settle, and reads state back from the live components. Several tests
 * restart play to check that purchases, selections and achievements survive a new start. Every
 * test ends by checking that no script threw.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StoreTests
{
	/// <summary>
	/// Builds the starting saved values; the same key strings are read back later through
	/// PlayerPrefs.GetFloat, so they must match what the game saves.
	/// </summary>
	static Dictionary<string, float> Prefs(float coins, float androidCoins = 0, float level = 0)
	{
		return new Dictionary<string, float> { { "TotalCoins", coins }, { "TotalAndroidCoins", androidCoins }, { "YourLevel", level } };
	}

	/// <summary>
	/// Waits half a second after every tap so the UI can respond before the next assert; a bare
	/// Host.Tap skips this wait.
	/// </summary>
	static void Tap(string name) { Host.Tap(name); Host.Wait(0.5f); }

	[Fact]
	public void TheStoreSellsAHeadForCoinsAndTheNextStartWearsTheSelectedOne()
	{
		Play.Start(prefs: Prefs(1000));
		// The 1.5 second wait lets startup finish before any component is looked up.
		Host.Wait(1.5f);
		Store st = Play.Find<Store>();
		Assert.Equal("Classic", st.TytulLabel.text);
		Assert.True(st.GotIt.activeSelf);
		Tap("BTNstRight");
		Assert.Equal("Afro", st.TytulLabel.text);
		Assert.Equal("300", st.KupCena.text);
		Assert.True(st.BtnKupObj.activeSelf);
		Tap("btnInfoStore");
		Assert.True(st.OpisObj.activeSelf);
		Assert.False(st.infoBtn.activeSelf);
		Tap("btnKup");
		// 1000 starting coins minus the 300 shown on the price label leaves 700.
		Assert.Equal(700, Play.Find<Org>().TotalCoins);
		Assert.True(st.GotIt.activeSelf);
		Assert.Equal(st.CashSound, st.ASource.audio.clip);
		Tap("BTNstLeft");
		Assert.Equal("Classic", st.TytulLabel.text);
		Assert.True(st.BtnSelectObj.activeSelf);

		// The restart shows that both the spent coins and the Afro head were saved.
		Play.Restart();
		Host.Wait(1.5f);
		Org org = Play.Find<Org>();
		Assert.Equal(700, org.TotalCoins);
		Assert.True(org.Glowa_Afro);
		// After the restart the store opens on Classic, so this selects it and the next start
		// wears the standard head while Afro stays owned.
		Tap("btnSelectStore");
		Assert.True(Play.Find<Store>().GotIt.activeSelf);

		Play.Restart();
		Assert.True(Play.Find<Org>().Glowa_Standard);
		Assert.True(Play.Find<Org>().StorePlayerObj[2]);
		Play.NoScriptThrew();
	}

	[Fact]
	public void TheTabsAndArrowsWalkThePagesAndTheFreeCoinsCard()
	{
		Play.Start(prefs: Prefs(0));
		Host.Wait(1.5f);
		Store st = Play.Find<Store>();
		Tap("btnInfoStore");
		// Changing tabs closes an open description and brings the info button back.
		Tap("btnZakladkaStore2");
		Assert.False(st.OpisObj.activeSelf);
		Assert.True(st.infoBtn.activeSelf);
		Assert.True(st.PowerUps.activeSelf);
		Assert.Equal("Safe life", st.TytulLabel.text);
		// Left from the first power-up shows Donut Trail, and right returns to Safe life.
		Tap("BTNstLeft");
		Assert.Equal("Donut Trail", st.TytulLabel.text);
		Tap("BTNstRight");
		Assert.Equal("Safe life", st.TytulLabel.text);

		Tap("btnZakladkaStore3");
		Assert.Equal("Money Magnet", st.TytulLabel.text);
		Assert.True(st.LExpLock.activeSelf);
		// The lock shows the level the upgrade needs; the starting level here is 0.
		Assert.Equal("3", st.LExpLoxkLebel.text);
		Assert.True(st.UnlockErlAndroid.activeSelf);
		Assert.Equal("50", st.cenaUnlockEarlyAndroid.text);
		Tap("btnZakladkaStore1");
		Assert.True(st.PlayerKont.activeSelf);
		Assert.Equal("Classic", st.TytulLabel.text);

		Tap("btnZakladkaStore4");
		Assert.True(st.BankAndroid.activeSelf);
		Assert.False(st.infoBtn.activeSelf);
		Assert.Equal(32, st.PlayerId);
		Tap("btnGetFree");
		// Tapping the free coins card moves the bank from id 32 to 31 and slides it; the position
		// is compared to three decimals.
		Assert.Equal(31, st.PlayerId);
		Assert.Equal(0.0129f, st.BankAndroid.transform.localPosition.x, 3);
		Play.NoScriptThrew();
	}

	[Fact]
	public void TooFewCoinsPlaysTheErrorSoundAndAnEarlyUnlockTakesAndroidCoins()
	{
		Play.Start(prefs: Prefs(100, androidCoins: 60));
		Host.Wait(1.5f);
		Store st = Play.Find<Store>();
		Org org = Play.Find<Org>();
		Tap("btnZakladkaStore2");
		Tap("BTNstRight");
		// With 100 coins the item after Safe life cannot be bought: it stays unowned, nothing is
		// spent and the error clip is set.
		Tap("btnKup");
		Assert.False(org.StorePlayerObj[12]);
		Assert.Equal(100, org.TotalCoins);
		Assert.Equal(st.Error, st.ASource.audio.clip);

		Tap("btnZakladkaStore3");
		// The early unlock costs the 50 shown earlier: 60 minus 50 leaves 10.
		Tap("btnKup");
		Assert.True(org.StorePlayerObj[21]);
		Assert.Equal(10, org.TotalAndroidCoins);
		Assert.Equal(st.CashSound, st.ASource.audio.clip);
		Assert.True(st.GotIt.activeSelf);
		Tap("BTNstRight");
		Tap("btnKup");
		Assert.False(org.StorePlayerObj[22]);
		Assert.Equal(st.Error, st.ASource.audio.clip);
		// The failed second unlock must leave the saved value at 10, not only the value in memory.
		Assert.Equal(10, PlayerPrefs.GetFloat("TotalAndroidCoins"));
		Play.NoScriptThrew();
	}

	[Fact]
	public void ABoughtPowerUpLastsOneRunAndAnUpgradeStays()
	{
		Play.Start(prefs: Prefs(2000, level: 3));
		Host.Wait(1.5f);
		Tap("btnZakladkaStore2");
		Tap("BTNstRight");
		Tap("btnKup");
		Tap("btnZakladkaStore3");
		Tap("btnKup");
		// Both purchases together take 2000 down to 250, so they cost 1750 in all.
		Assert.Equal(250, Play.Find<Org>().TotalCoins);

		Play.Restart();
		Host.Wait(1.5f);
		Org org = Play.Find<Org>();
		Assert.True(org.StorePlayerObj[12]);
		// Each call uses up a bought power-up once: the second call must not change Life again,
		// and the power-up can be bought again.
		org.ObsKupionychRzeczy(); // as Org.Resetowanie does when a run starts
		Assert.Equal(3, org.Life);
		Assert.False(org.StorePlayerObj[12]);
		Assert.True(org.MamMagnezNaZawsze);
		org.ObsKupionychRzeczy();
		Assert.Equal(3, org.Life);
		Tap("btnZakladkaStore2");
		Tap("BTNstRight");
		Assert.True(Play.Find<Store>().BtnKupObj.activeSelf);
		Play.NoScriptThrew();
	}

	[Fact]
	public void ACoinPackIsCreditedOnlyWhenTheStoreReportsItPaid()
	{
		Play.Start(prefs: Prefs(100));
		Host.Wait(1.5f);
		AndrObsluga andr = Play.Find<AndrObsluga>();
		Org org = Play.Find<Org>();
		Assert.True(andr.JestOk);
		Assert.True(AdMobAndroid.bannerShown);
		Assert.True(andr.WyswietlamBaner);
		Assert.Equal(-0.09f, andr.PanelLT.relativeOffset.y);
		Assert.True(andr.BtnWylacz.activeSelf);
		Tap("btnZakladkaStore4");
		// Tapping a coin pack only starts a purchase and credits nothing until the purchase event
		// arrives.
		Tap("btnZakupAndr2");
		Assert.Equal(100, org.TotalCoins);
		Assert.False(andr.PanelZakuObj.activeSelf);

		// The event credits 12000, taking 100 to 12100, saves it and opens the purchase panel on
		// the large pack card.
		Play.Find<GoogleIABEventListener>().purchaseSucceededEvent(new GooglePurchase { productId = "large_coin_pack_cr" });
		Host.Wait(0.6f);
		Assert.Equal(12100, org.TotalCoins);
		Assert.Equal(12100, PlayerPrefs.GetFloat("TotalCoins"));
		PanelZakupow panel = andr.PanelZakuObj.GetComponent<PanelZakupow>();
		Assert.True(panel.gameObject.activeSelf);
		Assert.True(panel.ZakupLarge_2.activeSelf);
		Assert.Equal(44.716f, panel.karta.transform.localPosition.y, 2);
		Tap("btn_exitZakup");
		Assert.False(panel.gameObject.activeSelf);
		Play.NoScriptThrew();
	}

	[Fact]
	public void RemovingAdsTakesTheBannerDownAndARunHidesIt()
	{
		Play.Start(prefs: Prefs(0));
		Host.Wait(1.5f);
		AndrObsluga andr = Play.Find<AndrObsluga>();
		// Tapping the button alone leaves ads on; only the purchase event below removes them.
		Tap("btnKupRemovAd");
		Assert.True(AdMobAndroid.bannerShown);
		Assert.False(andr.ReklWylaczone);

		Play.Find<GoogleIABEventListener>().purchaseSucceededEvent(new GooglePurchase { productId = "remove_ads_rc" });
		Host.Wait(0.6f);
		Assert.True(andr.ReklWylaczone);
		Assert.False(AdMobAndroid.bannerShown);
		Assert.False(andr.WyswietlamBaner);
		// With the banner gone the panel offset goes back to 0 from -0.09.
		Assert.Equal(0, andr.PanelLT.relativeOffset.y);
		Assert.False(andr.BtnWylacz.activeSelf);
		Assert.True(andr.PanelZakuObj.GetComponent<PanelZakupow>().ZakupRemove_4.activeSelf);
		Assert.Equal(0, Play.Find<Org>().TotalCoins);
		Play.NoScriptThrew();

		// A new start shows the banner again (the stand-in's inventory holds no purchase); a run hides it.
		Play.Restart();
		Host.Wait(1.5f);
		Assert.True(AdMobAndroid.bannerShown);
		// Setting the page to 4 hides the banner within the next wait.
		Play.Find<Org>().Podstrona = 4;
		try
		{
			Host.Wait(0.6f);
			Assert.False(AdMobAndroid.bannerShown);
			Assert.False(Play.Find<AndrObsluga>().WyswietlamBaner);
			Play.NoScriptThrew();
		}
		finally { Org.Reset = false; }
	}

	[Fact]
	public void AnAchievementPopsUpAloneInSlowMotionOnlyOnceAndTheListShowsItsTrophy()
	{
		Play.Start();
		Host.Wait(1.5f);
		Org org = Play.Find<Org>();
		Achiv achiv = Play.Find<Achiv>();
		org.HalkSzal = true;
		// TvKount is static, so the finally block puts it back to 0 whatever the call does.
		Org.TvKount = 10; // achievement 12 is due too: it waits
		try { org.Obsuga_Achiv(); }
		finally { Org.TvKount = 0; }
		Assert.True(achiv.AchivMent[11]);
		Assert.False(achiv.AchivMent[12]);
		Assert.Equal("GIANT POWER", achiv.tytulLab1.text);
		Assert.True(achiv.AchivObj.activeSelf);
		Host.Wait(0.6f);
		// While the pop-up shows, time runs slowed; after four more seconds it closes and time
		// scale is back at 1.
		Assert.True(Time.timeScale < 0.1f);
		Host.Wait(4);
		Assert.False(achiv.AchivObj.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.False(achiv.wykonuje);

		// A second tap straight after the first must not open a second list.
		Host.Tap("btn_achiv");
		Host.Tap("btn_achiv");
		Host.Wait(2);
		AchivShow list = Play.Find<AchivShow>();
		Assert.Single(Object.FindObjectsOfType(typeof(AchivShow)));
		Assert.Equal("Others", list.transform.parent.name);
		Assert.Equal("GIANT POWER", list.AchivObj[11].tytul.text);
		Assert.True(list.AchivObj[11].Puhar.activeSelf);
		Assert.False(list.AchivObj[12].Puhar.activeSelf);
		// The stats button is gone while the list is open and comes back once it closes.
		Assert.Null(GameObject.Find("BtnStats"));
		Tap("btzZ");
		Assert.Null(Play.Find<AchivShow>());
		Assert.NotNull(GameObject.Find("BtnStats"));
		Play.NoScriptThrew();

		// Saved, it comes only once.
		Play.Restart();
		Host.Wait(1.5f);
		Assert.True(Play.Find<Achiv>().AchivMent[11]);
		Play.Find<Org>().HalkSzal = true;
		// The saved achievement stays unlocked, so meeting its condition again does not start a
		// new pop-up.
		Play.Find<Org>().Obsuga_Achiv();
		Assert.False(Play.Find<Achiv>().wykonuje);
		Play.NoScriptThrew();
	}
}
