// The host's part: the casino floor. The player's ball (the kulka script and the ball child that the
// switches turn on), and one casino layout registered under the 15 names ObslMenu loads ("Kasyno1"..
// "Kasyno15"); house 16 (ObslMenu.KasDom) instantiates it at its top. Inside: the switch that turns
// the falling player into a ball, bumpers to bounce on, bulbs that open the safe when all are
// broken, chips, atom balls that burst, and the exit switch under the bumpers.
using UnityEngine;
using static Scene;

public static partial class Scenes
{
	static partial void RunCasino(Org o, GameObject[] domy)
	{
		// The player's ball: wlacznikKulki turns on kulka (tilt rolls it) and the ball child, which
		// WylacznikUlki knows by its linkDoPlay.
		GameObject p = o.Player;
		You y = p.GetComponent<You>();
		GameObject ball = Obj("kulka", p, typeof(SphereCollider), typeof(Animation), typeof(linkDoPlay));
		ball.layer = 13;
		ball.GetComponent<SphereCollider>().radius = 0.14f;
		ball.GetComponent<linkDoPlay>().PlayerObj = p;
		ball.GetComponent<linkDoPlay>().PlayerSkr = y;
		ball.SetActive(false);
		y.KulkaObj = ball;
		kulka k = p.AddComponent<kulka>();
		k.KulkaObj = ball;
		k.enabled = false;

		domy[16].GetComponent<RoomController>().KasynoSkr = true;
		GameObject kasyno = Kasyno();
		for (int i = 1; i <= 15; i++) Resources.Register("Kasyno" + i, kasyno);
	}

	/// <summary>A casino, its top at its origin (the house's top), 4 wide and 2.5 high like a floor.</summary>
	static GameObject Kasyno()
	{
		GameObject c = Prefab(Obj("Kasyno", typeof(KasynoS), typeof(AKasyno)));
		KasynoS k = c.GetComponent<KasynoS>();
		k.reset = true; // its first Update sets the parts up and the chips to break (IloscDoRozw)

		k.BallSwitchComponent = Part(c, "wlacznikKulki", 0, -0.2f, new Vector3(4, 0.1f, 1), true, 0, typeof(wlacznikKulki)).GetComponent<wlacznikKulki>();
		k.BallSwitchComponent.KasynoSkr = k;
		k.BallSwitchAltComponent = Part(c, "WylacznikUlki", 0, -1.95f, new Vector3(4, 0.1f, 1), true, 0, typeof(WylacznikUlki)).GetComponent<WylacznikUlki>();
		k.BallSwitchAltComponent.KasynoSkr = k;

		// Bumpers: a floor from wall to wall that the ball bounces on until the safe opens, and one
		// along each wall.
		k.GumaObj = new GameObject[3];
		k.GumaSkr = new Guma[3];
		for (int i = 0; i < k.GumaObj.Length; i++)
		{
			bool floor = i == 0;
			k.GumaObj[i] = Part(c, "Guma" + i, floor ? 0 : i == 1 ? -1.9f : 1.9f, floor ? -1.5f : -0.8f, Vector3.zero, false, 19, typeof(CapsuleCollider), typeof(Guma));
			CapsuleCollider kol = k.GumaObj[i].GetComponent<CapsuleCollider>();
			kol.direction = floor ? 0 : 1;
			kol.height = floor ? 4 : 1;
			kol.radius = floor ? 0.2f : 0.1f;
			k.GumaSkr[i] = k.GumaObj[i].GetComponent<Guma>();
			k.GumaSkr[i].MyKol = kol;
			k.GumaSkr[i].AudioS = new GameObject[4];
		}

		// Bulbs above the bumpers: all broken open the safe.
		k.Zarowki = new GameObject[3];
		k.ZarokwiSkr = new zarowka[3];
		for (int i = 0; i < k.Zarowki.Length; i++)
		{
			k.Zarowki[i] = Part(c, "zarowka" + i, -1.3f + i * 1.3f, -1.1f, new Vector3(0.3f, 0.3f, 1), true, 0, typeof(zarowka));
			zarowka z = k.ZarokwiSkr[i] = k.Zarowki[i].GetComponent<zarowka>();
			z.Saudio = new GameObject[4];
			z.AudioPuhh = new[] { Clip("puh1"), Clip("puh2"), Clip("puh3") };
			z.KasynoKont = c;
			z.KasynoSkr = k;
		}

		// Chips over the bumpers, hit from below; atom balls that burst and break what lies near.
		k.KulZeton = new GameObject[2];
		for (int i = 0; i < k.KulZeton.Length; i++)
		{
			k.KulZeton[i] = Part(c, "kulSciana" + i, -0.65f + i * 1.3f, -0.75f, new Vector3(0.4f, 0.2f, 1), false, 19, typeof(kulSciana));
			kulSciana s = k.KulZeton[i].GetComponent<kulSciana>();
			s.Asource = new GameObject[4];
			s.text1 = Obj("zetonTekst", k.KulZeton[i], typeof(Animation));
			s.KasynoSkr = k;
		}
		GameObject bomb = Prefab(Obj("BombAtom", typeof(bombaAtom), typeof(SphereCollider), typeof(Rigidbody)));
		bomb.layer = 21;
		bomb.collider.isTrigger = true;
		bomb.rigidbody.isKinematic = true;
		k.Atom = new GameObject[2];
		for (int i = 0; i < k.Atom.Length; i++)
		{
			k.Atom[i] = Part(c, "KulkAtom" + i, -1.55f + i * 3.1f, -1.1f, Vector3.zero, false, 19, typeof(SphereCollider), typeof(KulkAtom));
			k.Atom[i].GetComponent<SphereCollider>().radius = 0.15f;
			KulkAtom a = k.Atom[i].GetComponent<KulkAtom>();
			a.BombAtom = bomb;
			a.AudioS = new GameObject[4];
		}

		// The safe under the bumpers: its opening animation bursts out the coins that fly to the player.
		k.sejfKasyno = Part(c, "sejf_kasyno", 0, -1.8f, Vector3.zero, false, 0, typeof(sejf_kasyno), typeof(Animation));
		sejf_kasyno sejf = k.sejfKasyno.GetComponent<sejf_kasyno>();
		sejf.audioS = new GameObject[4];
		sejf.Monetki = Objs("moneta", 5, k.sejfKasyno, typeof(moneta4));
		sejf.MonetkiSkr = Of<moneta4>(sejf.Monetki);
		foreach (GameObject m in sejf.Monetki) m.SetActive(false);
		AnimationClip otw = new AnimationClip("sejfAnimm", 1);
		otw.AddEvent(new AnimationEvent { functionName = "Boom", time = 0.2f });
		otw.AddEvent(new AnimationEvent { functionName = "Otwarty2", time = 0.5f });
		k.sejfKasyno.animation.AddClip(otw, "sejfAnimm");
		k.sejfKasyno.animation.AddClip(new AnimationClip("sejfReset", 0.1f), "sejfReset");
		return c;
	}

	/// <summary>A part of the casino at (x, y): a box collider of that size unless the size is zero.</summary>
	static GameObject Part(GameObject c, string name, float x, float y, Vector3 size, bool trigger, int layer, params System.Type[] types)
	{
		GameObject g = Obj(name, c, types);
		g.transform.localPosition = new Vector3(x, y, 0);
		g.layer = layer;
		if (size != Vector3.zero)
		{
			BoxCollider b = g.AddComponent<BoxCollider>();
			b.size = size;
			b.isTrigger = trigger;
		}
		return g;
	}
}
