// The host's part: coins and destruction in the run. Each floor of the two sets holds, in its Kasa
// interior, a column of coins (a money pack in a box that Reset moves along the floor) and a safe that the
// player's bomb breaks open, and a floor under the player's feet that tells the room it was touched.
// Shared: the three bursts of safe coins (Org.monKont), the two "all coins" bonus signs (bonusEx), the
// Nice/Mega destruction signs, and what the four tutorials show.
using UnityEngine;
using static Scene;

public static partial class Scenes
{
	static partial void RunCoins(Org o, GameObject[] domy)
	{
		Camera cam = Get<Camera>("Camera"), gui = Get<Camera>("CameraNGUI");

		// The coins that burst out of a broken safe and fly to the player.
		o.monKont = new GameObject[3];
		for (int i = 0; i < o.monKont.Length; i++)
		{
			sejfKont k = Obj("sejfKont" + i, typeof(sejfKont)).GetComponent<sejfKont>();
			k.monetki = Objs("moneta2_", 5, k.gameObject, typeof(moneta2));
			k.moneta2S = Of<moneta2>(k.monetki);
			foreach (GameObject m in k.monetki) m.SetActive(false);
			o.monKont[i] = k.gameObject;
		}

		// The signs: "all coins of a floor" (two, taken in turn) and the destruction bonuses.
		GameObject[] bonus = new GameObject[2];
		for (int i = 0; i < bonus.Length; i++)
		{
			bonusP b = Obj("bonusP" + i, typeof(bonusP), typeof(Animation)).GetComponent<bonusP>();
			b.worldCamera = cam;
			b.guiCamera = gui;
			b.numerL = Obj("bonusNumer", b.gameObject, typeof(UILabel)).GetComponent<UILabel>();
			bonus[i] = b.gameObject;
			bonus[i].SetActive(false);
		}
		o.MegaBouns = Obj("MegaBouns", typeof(MegaDestr), typeof(Animation));
		o.NiceBouns = Obj("NiceBouns", typeof(MegaDestr), typeof(Animation));
		foreach (GameObject g in new[] { o.MegaBouns, o.NiceBouns })
		{
			g.GetComponent<MegaDestr>().worldCamera = cam;
			g.GetComponent<MegaDestr>().guiCamera = gui;
			g.SetActive(false);
		}

		// The landing sounds, one of three sources.
		GameObject[] spada = Objs("podlogaAObj", 3, null, typeof(AudioSource));
		AudioClip[] spadaRozjeb = { Clip("spada0"), Clip("spada1"), Clip("spada2") };

		for (int d = 0; d < 15; d++)
		{
			RoomController r = domy[d].GetComponent<RoomController>();
			r.bonusEx = bonus;
			r.KasaObj = Obj("Kasa", domy[d]);
			r.MonKont = Obj("MonKont", r.KasaObj).transform;
			GameObject pack = Obj("moneyPack", r.MonKont.gameObject, typeof(moneyPack));
			GameObject[] monety = Objs("moneta", 4, pack, typeof(moneta), typeof(SphereCollider), typeof(Rigidbody));
			for (int i = 0; i < monety.Length; i++)
			{
				monety[i].transform.localPosition = new Vector3(0, -0.6f - i * 0.35f, 0);
				monety[i].collider.isTrigger = true;
				monety[i].rigidbody.isKinematic = true;
				monety[i].GetComponent<moneta>().MojDom = r;
			}
			pack.GetComponent<moneyPack>().Obiekty = monety;
			r.MonPack = new[] { pack };

			GameObject safe = Obj("sejf", r.KasaObj, typeof(sejf), typeof(BoxCollider), typeof(Rigidbody));
			safe.layer = 16;
			safe.transform.localPosition = new Vector3(1.2f, 0.45f - Dlugosc, 0);
			safe.GetComponent<BoxCollider>().size = new Vector3(0.3f, 0.3f, 0.3f);
			safe.collider.isTrigger = true;
			safe.rigidbody.isKinematic = true;

			PodlogaCzek p = Obj("podloga", domy[d], typeof(PodlogaCzek), typeof(BoxCollider)).GetComponent<PodlogaCzek>();
			p.transform.localPosition = new Vector3(0, 0.35f - Dlugosc, 0);
			p.GetComponent<BoxCollider>().size = new Vector3(4, 0.1f, 1);
			p.collider.isTrigger = true;
			p.domS = r;
			p.AObj1 = spada;
			p.ASpadaRozjeb1 = spadaRozjeb;
		}

		// The tutorials scale in as a whole (Calosc) over a dark backdrop (tlo); the first jump's shows a
		// hand (Reka) and an arrow (Strzalka), the rocket's a tilting phone (TelKont).
		foreach (GameObject t in new[] { o.tut1, o.tut2, o.tut3, o.tut4 })
		{
			GameObject tlo = Obj("tlo", t);
			tutorial2 t2 = t.GetComponent<tutorial2>();
			tutorial3 t3 = t.GetComponent<tutorial3>();
			tutorial4 t4 = t.GetComponent<tutorial4>();
			if (t2 != null) { t2.Calosc = t; t2.tlo = tlo; t2.Reka = Obj("Reka", t); t2.Strzalka = Obj("Strzalka", t); }
			if (t3 != null) { t3.Calosc = t; t3.tlo = tlo; }
			if (t4 != null) { t4.Calosc = t; t4.tlo = tlo; t4.TelKont = Obj("TelKont", t); }
		}
	}
}
