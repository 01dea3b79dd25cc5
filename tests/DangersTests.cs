using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class DangersTests
{
	/// <summary>The run on furniture floors (a test calls for its hazard), from a fixed random seed so that it repeats
	/// whatever ran before, with the helicopter parked unless the test is about it.</summary>
	static Org Bieg(bool helikopter = false)
	{
		return RunTests.StartRun(plainFloors: true, helicopter: helikopter);
	}

	/// <summary>Shows an interior on a house as Org calls for one: its flag, then resetGlob.</summary>
	static RoomController Wnetrze(Org org, int dom, System.Action<RoomController> flaga)
	{
		RoomController rc = org.DomyZestaw1S[dom];
		flaga(rc);
		rc.resetGlob = true;
		Host.Frames(1);
		return rc;
	}

	static bool Czekaj(System.Func<bool> az, float sekundy)
	{
		for (float t = 0; t < sekundy && !az(); t += 0.05f) Host.Wait(0.05f);
		return az();
	}

	[Fact]
	public void TheShootingOfficersBulletKillsThePlayer()
	{
		Org org = Bieg();
		You you = Play.Find<TouchNew>().Player;
		RoomController rc = Wnetrze(org, 0, r => r.PolSkrz = true);
		StrzalK strzelec = rc.PolStrzObj.GetComponent<StrzalK>();
		Assert.True(Czekaj(() => strzelec.Kulka.activeSelf, 2), "no shot");

		Assert.True(Czekaj(() => you.zabity, 8), "never hit");
		Assert.False(strzelec.Kulka.activeSelf);
		Play.NoScriptThrew();
	}

	[Fact]
	public void ThreeThenFiveOfficersDownInOneComboEachEarnTheirAchievement()
	{
		Org org = Bieg();
		Achiv achiv = Play.Find<Achiv>();
		RoomController[] pietra = { Wnetrze(org, 1, r => r.Policja = true), Wnetrze(org, 2, r => r.Policja = true) };
		Host.Wait(0.1f);
		// A stomp on an officer's head (glowPoli) marks him hit; six go down at once.
		foreach (RoomController rc in pietra) foreach (PoliceOfficer po in rc.PoliSkr) po.dostalem = true;
		Host.Frames(1);
		Assert.All(pietra, rc => Assert.All(rc.Polic, p => Assert.False(p.activeSelf)));
		Assert.Equal(6, Org.hiyPolic);
		Assert.True(org.PolicTrzy);
		Assert.True(org.PolicPiec);
		Assert.Contains(pietra[0].PoliSkr[0].HitBonus, h => h.GetComponent<HitCombo>().numerL.text == "6");

		// The first popup slows the game down for a while; the second follows it.
		Assert.True(Czekaj(() => achiv.AchivMent[0], 1));
		Assert.False(achiv.AchivMent[1]);
		Assert.True(Czekaj(() => achiv.AchivMent[1], 10));
		Assert.Equal(0, Org.hiyPolic);
		Play.NoScriptThrew();
	}

	[Fact]
	public void TheFatSuitTakesAnOfficersHitForThePlayerAndTheNextStrikesHimDead()
	{
		Org org = Bieg();
		You you = Play.Find<TouchNew>().Player;
		RoomController kuchnia = Wnetrze(org, 0, r => r.Lodowka = true);
		Assert.True(Czekaj(() => you.grubas, 4), "the fat suit never caught the player");
		float speed = you.speed;
		Assert.False(kuchnia.ObjCosLod[0].activeSelf);

		RoomController rc = Wnetrze(org, 0, r => { r.Lodowka = false; r.Policja = true; });
		Assert.True(Czekaj(() => !you.grubas, 6), "the police never hit the player");
		Assert.False(you.zabity);
		Assert.Equal(speed + 0.7f, you.speed, 3);
		Assert.NotNull(GameObject.Find("GrubDed(Clone)"));

		Assert.True(Czekaj(() => you.zabity, 6), "the next officer spared the player");
		Assert.True(you == null);
		Assert.True(Org.Pzabity);
		Host.Wait(0.1f);
		Assert.True(org.kosci[0].activeSelf);
		Assert.Equal(org.Duszek.transform, GameObject.Find("camHolder").GetComponent<SmoothFollow>().targetTrans);
		Assert.All(rc.Polic, p => Assert.True(p.activeSelf, "the striking officer lives on"));
		Play.NoScriptThrew();
	}

	[Fact]
	public void TheFrozenPlayerSmashesOnAndTheIceTakesTwoHits()
	{
		Org org = Bieg();
		You you = Play.Find<TouchNew>().Player;
		RoomController kuchnia = Wnetrze(org, 0, r => r.Lodowka = true);
		kuchnia.ObjCosLod[0].SetActive(false); // the fat suit would take the first hit
		GameObject lodowka = kuchnia.LodowkaObj.transform.Find("lodowka").gameObject;
		Assert.True(Czekaj(() => Mathf.Abs(you.transform.position.x - lodowka.transform.position.x) < 0.2f, 6));
		Host.Swipe("down");
		Assert.True(Czekaj(() => you.kostekLodu, 2), "the cold blast missed");
		float zamrozony = Time.time;

		// Frozen, he falls through the hole to the next floor; his ground-pound (bomba2) still smashes it.
		Assert.True(Czekaj(() => org.pietro == 1 && you.mOnGround, 3));
		float destr = End.DestructScore;
		Host.Swipe("down");
		Assert.True(Czekaj(() => org.pietro > 1 && you.mOnGround, 3), "the ice cube smashed nothing");
		Assert.True(End.DestructScore > destr);
		Assert.True(you.kostekLodu);

		// The police on his floor: the first hit cracks the ice, the second breaks it, before it would thaw.
		Wnetrze(org, (int)org.pietro, r => r.Policja = true);
		Assert.True(Czekaj(() => you.kostekLodu2, 4), "no hit cracked the ice");
		Assert.True(Czekaj(() => !you.kostekLodu, 4), "the ice never broke");
		Assert.True(Time.time - zamrozony < 10);
		Assert.False(you.zabity);
		Play.NoScriptThrew();
	}

	[Fact]
	public void GrandmaSlapsThePlayerUpAndOutOfHisFatSuit()
	{
		Org org = Bieg();
		You you = Play.Find<TouchNew>().Player;
		Host.Swipe("down");
		Host.Wait(1.5f);
		Assert.Equal(1, org.pietro);
		Wnetrze(org, 1, r => r.Lodowka = true);
		Assert.True(Czekaj(() => you.grubas, 4));
		Wnetrze(org, 1, r => r.BBabcia = true);
		float y = you.transform.position.y;
		Assert.True(Czekaj(() => you.babciaHit, 8), "grandma never saw the player");
		Assert.False(you.grubas);
		Host.Wait(0.5f);
		Assert.True(you.transform.position.y > y + 2, "not thrown up: " + you.transform.position.y);
		Assert.False(you.zabity);
		Play.NoScriptThrew();
	}

	[Fact]
	public void TheLaserShrinksThePlayer()
	{
		Org org = Bieg();
		You you = Play.Find<TouchNew>().Player;
		Wnetrze(org, 0, r => r.Laser = true);
		Assert.True(Czekaj(() => you.Pomniejsz, 15), "the laser never hit");
		Host.Frames(2);
		Assert.True(Org.Maly);
		Assert.True(you.malyJa.activeSelf);
		Assert.Equal(new Vector3(0.12f, 0.18f, 0.24f), you.kol.size);
		Assert.True(you.pauza);
		Host.Wait(1.2f);
		Assert.False(you.pauza);
		Play.NoScriptThrew();
	}

	[Fact]
	public void TheHelicopterComesDownAndItsRocketKillsThePlayer()
	{
		Org org = Bieg(helikopter: true);
		You you = Play.Find<TouchNew>().Player;
		GameObject heli = GameObject.Find("helikopter");
		Assert.True(Czekaj(() => heli.transform.position.y < you.transform.position.y, 12), "the helicopter stayed up");
		Assert.True(Czekaj(() => GameObject.Find("ostrzegR") != null || GameObject.Find("ostrzegL") != null, 2), "no warning");
		Assert.True(Czekaj(() => GameObject.Find("rakietaR(Clone)") != null || GameObject.Find("rakietaL(Clone)") != null, 2), "no rocket");
		Assert.True(Czekaj(() => you.zabity, 3), "the rocket missed");
		Assert.True(Org.Pzabity);
		Assert.Contains(org.Boom3Obj, b => b.activeSelf);
		Play.NoScriptThrew();
	}

	[Fact]
	public void HomerSeesThePlayerTakesHisTvAndThrowsItAtHim()
	{
		Org org = Bieg();
		You you = Play.Find<TouchNew>().Player;
		Homer homer = Play.Find<Homer>();
		GameObject tv = GameObject.Find("tv");
		Assert.True(homer.gameObject.activeInHierarchy);
		Assert.True(tv.activeSelf);
		tv.transform.localEulerAngles = new Vector3(0, 180, 0); // the TV stands turned round: it still flies at the player
		// Down to his floor (house 3), landing away from him: the crusher would knock him out.
		for (int i = 0; i < 3; i++)
		{
			Assert.True(Czekaj(() => you.transform.position.x > 1 && you.lewo, 7));
			Host.Swipe("down");
			Host.Wait(1.2f);
		}
		Assert.Equal(3, org.pietro);
		Assert.True(Czekaj(() => homer.bedeRzuc, 8), "Homer never took his TV");
		Assert.True(homer.IsVisible);
		Assert.False(homer.DobraGlowa.activeSelf);
		Assert.True(Czekaj(() => tv.GetComponent<wLocieKill>().wLocie, 2), "no throw");
		Assert.Null(tv.transform.parent);
		Assert.False(tv.rigidbody.isKinematic);
		Assert.True(Czekaj(() => you.zabity, 2), "the TV missed");
		Play.NoScriptThrew();
	}

	[Fact]
	public void AGroundPoundSmashesHomersTvAndHisHouseGetsANewOne()
	{
		Org org = Bieg();
		You you = Play.Find<TouchNew>().Player;
		GameObject tv = GameObject.Find("tv");
		wannaSpawn spawn = GameObject.Find("tvSpawn").GetComponent<wannaSpawn>();
		// Down to his floor (house 3) and through it, over the TV.
		for (int i = 0; i < 4; i++)
		{
			Assert.True(Czekaj(() => Mathf.Abs(you.transform.position.x - tv.transform.position.x) < 0.6f, 7));
			Host.Swipe("down");
			Host.Wait(1.2f);
		}
		Assert.True(tv == null, "the TV stood the blast");
		Wnetrze(org, 3, r => { });
		Assert.True(spawn.obiket != null && spawn.obiket.activeInHierarchy, "no new TV");
		Play.NoScriptThrew();
	}
}
