using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PowerUpsTests
{
	/// <summary>A run whose floors hold the furniture interior (empty here) and what a test puts there; the
	/// rocket's tutorial already seen.</summary>
	static Org StartPlainRun() { return RunTests.StartRun(new Dictionary<string, float> { { "tut4Byl", 1 } }, true); }

	/// <summary>The house the player stands in.</summary>
	static RoomController HouseOf(Org org, You you)
	{
		foreach (GameObject d in org.DomyZestaw1)
		{
			float top = d.transform.position.y;
			if (d.activeSelf && you.transform.position.y <= top && you.transform.position.y > top - d.GetComponent<RoomController>().dlugosc) return d.GetComponent<RoomController>();
		}
		return null;
	}

	/// <summary>Shows on the player's floor what Org would put there, as it does: flags, then resetGlob.</summary>
	static RoomController Put(Org org, You you, System.Action<RoomController> flag)
	{
		RoomController rc = HouseOf(org, you);
		flag(rc);
		rc.resetGlob = true;
		Host.Frames(1);
		return rc;
	}

	[Fact]
	public void TheRocketFliesUpThenDownThroughTheFloorsSteeredByTiltThenWalksOn()
	{
		Org org = StartPlainRun();
		You you = Play.Find<TouchNew>().Player;
		RoomController rc = Put(org, you, r => r.RakietaZ = true);
		Assert.True(rc.RakietaZObj.activeSelf);
		for (int i = 0; i < 40 && !you.WrakiecieJest; i++) Host.Wait(0.1f);
		Assert.True(you.WrakiecieJest, "the player walks into the rocket");
		Assert.False(rc.RakietaZObj.activeSelf);
		Assert.True(Org.Dopalacz);
		Assert.True(you.RakHolderObj.activeSelf);
		Assert.True(you.rigidbody.isKinematic && you.collider.isTrigger);

		// It takes off a second later and goes where the phone leans.
		float y0 = you.transform.position.y;
		float pietro = org.pietro;
		Host.Run("tilt 0.3");
		Host.Wait(1.8f);
		Assert.True(you.transform.position.x > 1, "tilted right: " + you.transform.position.x);
		Host.Run("tilt -0.3");
		Host.Wait(1.5f);
		Assert.True(you.transform.position.x < -1, "tilted left: " + you.transform.position.x);
		Host.Run("tilt 0");

		// Coming down it passes the second set of houses (8-14), whose floors it breaks, then the way back (15).
		bool zestaw2 = false, przejscie = false, rozbite = false;
		for (int i = 0; i < 60 && you.WrakiecieJest; i++)
		{
			Host.Wait(0.2f);
			for (int d = 8; d < 15; d++)
				if (org.DomyZestaw1[d].activeSelf)
				{
					zestaw2 = true;
					if (org.DomyZestaw1[d].transform.position.y - rc.dlugosc > you.transform.position.y)
						foreach (Transform k in org.DomyZestaw1[d].transform) rozbite |= k.name.StartsWith("klocek") && !k.gameObject.activeSelf;
				}
			przejscie |= org.DomyZestaw1[15].activeSelf;
		}
		Assert.True(zestaw2 && przejscie && rozbite, "set 2: " + zestaw2 + ", way back: " + przejscie + ", broken: " + rozbite);
		Assert.False(you.WrakiecieJest);
		Assert.False(you.RakHolderObj.activeSelf);
		Assert.False(Org.Dopalacz);
		Assert.Equal(1, Org.DomkiZestaw);
		Assert.True(org.pietro - pietro >= 10, "floors passed: " + (org.pietro - pietro));
		Assert.True(you.transform.position.y < y0 - 25);

		// Then the player walks on, on the floors of set 1.
		Host.Wait(1.5f);
		Assert.Same(org.PlayerWgrze, you.gameObject);
		Assert.True(you.mOnGround && !you.rigidbody.isKinematic && !you.collider.isTrigger);
		Play.NoScriptThrew();
	}

	[Fact]
	public void BoughtForGoodTheRocketMagnetAndHulkComeOnTheirFloorsOnePerFloor()
	{
		// Bought: the purple rocket, the magnet and the Hulk with a magnet.
		Org org = RunTests.StartRun(plainFloors: true, inMenu: () => { foreach (int i in new[] { 23, 21, 25 }) Play.Find<Org>().StorePlayerObj[i] = true; });
		Assert.True(org.RakietaNaZawsze && org.mamRakieteFioletowa && org.MamMagnezNaZawsze && org.HalkNaStale && Org.HalkMagnez);

		// All three due on the next floor: the rocket takes it, the others wait two floors each.
		float n = org.numerPietra;
		org.PietroRakieta = org.OstMagnezPietro = org.HalkPietro = n;
		RoomController[] domy = new RoomController[5];
		for (int i = 0; i < domy.Length; i++)
		{
			org.SpamowanieDomu();
			domy[i] = org.DomyZestaw1S[org.Dom_Old6[1]];
		}
		Assert.True(domy[0].RakietaF && !domy[0].RakietaZ && !domy[0].Magnez && !domy[0].Halk);
		Assert.True(!domy[1].RakietaF && !domy[1].Magnez && !domy[1].Halk);
		Assert.True(domy[2].Magnez && !domy[2].Halk);
		Assert.True(!domy[3].Magnez && !domy[3].Halk);
		Assert.True(domy[4].Halk && !domy[4].Magnez);
		Assert.Equal(n + 101, org.PietroRakieta);
		Assert.Equal(n + 2 + 45, org.OstMagnezPietro);
		Assert.Equal(n + 4 + 55, org.HalkPietro);

		// Each floor shows its pick-up; the Hulk's can shows the magnet.
		Host.Frames(2);
		Assert.True(domy[0].RakietaFObj.activeSelf && !domy[0].RakietaZObj.activeSelf);
		Assert.True(domy[2].MagnezObj.activeSelf);
		Assert.True(domy[4].HalkObj.activeSelf);
		Assert.Equal(82, domy[4].HalkSkrSpr.spriteId);
		Org.HalkMagnez = false;
		Play.NoScriptThrew();
	}

	[Fact]
	public void TheBathtubCarriesThePlayerDownThroughTheFloorsWithHisShieldThenBursts()
	{
		Org org = StartPlainRun();
		You you = Play.Find<TouchNew>().Player;
		RoomController rc = Put(org, you, r => r.Wanna = true);
		wanna tub = Play.Find<wanna>();
		Assert.NotNull(tub);
		for (int i = 0; i < 40 && !you.dopalacz; i++) Host.Wait(0.1f);
		Assert.True(you.dopalacz, "the player steps into the bathtub");
		Host.Frames(2);
		Assert.Same(you.transform, tub.transform.parent);
		Assert.True(you.bombShild.activeSelf && Org.Dopalacz);

		// Down it goes through the floors, the shield breaking their blocks.
		float y0 = you.transform.position.y;
		Host.Wait(1);
		Assert.True(you.transform.position.y < y0 - 4, "fell " + (y0 - you.transform.position.y));
		bool rozbite = false;
		foreach (Transform k in rc.transform) rozbite |= k.name.StartsWith("klocek") && !k.gameObject.activeSelf;
		Assert.True(rozbite);

		// After two seconds the ride ends: the tub bursts into its pieces and the player walks on.
		for (int i = 0; i < 40 && tub != null; i++) Host.Wait(0.1f);
		Assert.True(tub == null, "the tub is gone");
		Assert.False(you.dopalacz || you.bombShild.activeSelf || Org.Dopalacz);
		Cos skorupy = GameObject.Find("skrCos_W").GetComponent<Cos>();
		Assert.True(Vector3.Distance(skorupy.transform.position, you.transform.position) < 1.5f);
		foreach (GameObject s in skorupy.Obj) Assert.True(s.activeSelf && s.rigidbody.velocity.magnitude > 1);
		Host.Wait(1.5f);
		Assert.True(you.mOnGround && !you.rigidbody.isKinematic);
		Play.NoScriptThrew();
	}

	[Fact]
	public void TheMagnetDrawsInACoinOutOfTheWalkersReach()
	{
		Org org = StartPlainRun();
		You you = Play.Find<TouchNew>().Player;
		float monety = End.CollectedCoins;
		RoomController rc = Put(org, you, r => r.Magnez = true);
		// A coin over the magnet, 0.7 above the player's middle: out of his reach walking by.
		GameObject c = new GameObject("moneta");
		c.AddComponent<SphereCollider>().isTrigger = true;
		c.AddComponent<Rigidbody>().isKinematic = true;
		c.AddComponent<moneta>();
		c.transform.position = new Vector3(rc.MagnezObj.transform.position.x, you.transform.position.y + 0.7f, 0);
		for (int i = 0; i < 40 && !you.mamMagnez; i++) Host.Wait(0.1f);
		Assert.True(you.mamMagnez && Org.MamMagnez, "the player takes the magnet");
		Assert.Equal(monety, End.CollectedCoins);
		Assert.False(rc.MagnezObj.activeSelf);
		Assert.True(you.magnezoSpr.activeSelf);
		for (int i = 0; i < 60 && End.CollectedCoins == monety; i++) Host.Wait(0.1f);
		Assert.Equal(1f, Org.MonKolSiz);
		Assert.Equal(monety + 1, End.CollectedCoins);
		Play.NoScriptThrew();
		Org.MamMagnez = false;
		Org.MonKolSiz = 0.35f;
	}

	[Fact]
	public void TheHulkIsBigFastAndShielded()
	{
		Org org = StartPlainRun();
		You you = Play.Find<TouchNew>().Player;
		float speed = you.speed;
		RoomController rc = Put(org, you, r => r.Halk = true);
		for (int i = 0; i < 40 && !you.Halk; i++) Host.Wait(0.1f);
		Assert.True(you.Halk, "the player takes the Hulk");
		Host.Frames(2);
		Assert.True(rc.HalkObj == null, "the can is used up");
		Assert.True(Org.Halk && you.HalkJa.activeSelf && !you.duzyJa.activeSelf && you.sh2.activeSelf);
		Assert.Equal(speed + 0.7f, you.speed, 3);
		Play.NoScriptThrew();
	}
}
