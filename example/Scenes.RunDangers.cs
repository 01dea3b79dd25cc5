// The host's part: what hurts the player in the run. Each floor's interiors hang in its own container
// (RoomController.objElem, moved to the floor on each Reset): police officers with their baton, a shooting
// officer, a grandma who slaps the player up, a fat suit running about, a laser turret that fires a shrinking
// ball, and a fridge whose cold blast freezes the player into an ice cube. Homer waits with his TV on one
// house; the helicopter follows the player down and fires rockets across the floors.
using UnityEngine;
using static Scene;

public static partial class Scenes
{
	static partial void RunDangers(Org o, GameObject[] domy)
	{
		// Layers: an enemy's body (the player's bomb hits 16), sensors the player's side rays pass (14), the police
		// sensor the player touches on the ground (30), the player's crusher (10).
		const int Wrog = 16, Czujnik = 14, CzujnikPolicji = 30, Zgniatacz = 10;
		Camera cam = Get<Camera>("Camera"), gui = Get<Camera>("CameraNGUI");
		GameObject Trigger(string name, GameObject parent, int layer, Vector3 at, Vector3 size, params System.Type[] components)
		{
			GameObject g = Obj(name, parent, components);
			g.layer = layer;
			g.transform.localPosition = at;
			Add<BoxCollider>(g).size = size;
			g.collider.isTrigger = true;
			return g;
		}
		GameObject Pod(string name, GameObject parent)
		{
			GameObject g = Obj(name, parent);
			g.transform.localPosition = Vector3.zero;
			return g;
		}
		void Klipy(Animation a, params string[] nazwy) { foreach (string n in nazwy) a.AddClip(new AnimationClip(n, 1), n); }
		float naPodlodze = 0.3f - Dlugosc; // the top of a floor's blocks, in the floor's space

		// The player: the crusher falls on heads (layer 10), the bomb breaks the fridge, the fat suit falls off
		// as a body, the shrinking shock (por1) holds him still a moment.
		You y = o.Player.GetComponent<You>();
		y.zgniatacz.layer = Zgniatacz;
		y.bomba.tag = y.bomba2.tag = "Bomba";
		y.GrubDed = Prefab(Obj("GrubDed", typeof(Rigidbody)));
		y.por1 = Obj("por1", o.Player, typeof(por1));
		y.por1.GetComponent<por1>().skrYou = y;
		y.por1.GetComponent<por1>().You = o.Player.rigidbody;
		y.por1.SetActive(false);

		// A hit officer's combo number and his flying cap (three of each, in turn).
		GameObject[] czapki = Objs("czapkaPolic", 3, null, typeof(Rigidbody));
		GameObject[] combo = Objs("HitCombo", 3, null, typeof(HitCombo), typeof(Animation));
		foreach (GameObject c in czapki) c.SetActive(false);
		foreach (GameObject c in combo)
		{
			HitCombo h = c.GetComponent<HitCombo>();
			h.worldCamera = cam;
			h.guiCamera = gui;
			h.CzapPolic = czapki;
			c.animation.clip = new AnimationClip("HitCombo", 1);
			c.animation.AddClip(c.animation.clip, "HitCombo");
			c.SetActive(false);
		}
		GameObject boomCold = Prefab(Obj("boomCold", typeof(boomCold), typeof(SphereCollider)));
		boomCold.collider.isTrigger = true;

		// Random interiors come only to the houses of set 1 (0-7) and the transition (15): set 2 always holds coins.
		// One sound source and one effect stand for every hazard's.
		GameObject dzwiek = Obj("ASourceZagrozen", typeof(AudioSource)), efekt = Prefab(Obj("efekt", typeof(kill)));
		for (int i = 0; i < domy.Length - 1; i++)
		{
			if (i >= 8 && i < 15) continue;
			RoomController rc = domy[i].GetComponent<RoomController>();
			if (rc.objElem == null) rc.objElem = Obj("elem" + i).transform;
			GameObject elem = rc.objElem.gameObject;

			// Police: each walks between xL and xR; his sensor ahead (layer 30) tells the player's touch, his
			// baton (zabijak) then strikes; a stomp on the head or a bomb on his body (layer 16) ends him.
			rc.PolicjaObj = Obj("Policja", elem);
			rc.Polic = new GameObject[3];
			for (int k = 0; k < rc.Polic.Length; k++)
			{
				GameObject p = Trigger("policjant" + k, rc.PolicjaObj, Wrog, new Vector3(-1.2f + k * 1.2f, naPodlodze + 0.25f, 0), new Vector3(0.2f, 0.5f, 0.2f), typeof(PoliceOfficer), typeof(Animation));
				PoliceOfficer po = p.GetComponent<PoliceOfficer>();
				po.xL = -1.6f; po.xR = 1.6f;
				po.ideWprawo = k % 2 == 0;
				po.Anim = p.animation;
				Klipy(po.Anim, "PolIde1", "PolHit");
				po.animKont = Pod("animKont", p).transform;
				po.czujnik = Trigger("czujPolic", p, CzujnikPolicji, new Vector3(-0.2f, 0, 0), new Vector3(0.2f, 0.3f, 0.2f), typeof(czujPolic)).transform;
				po.czujnik.GetComponent<czujPolic>().matka = p;
				po.glowa = Trigger("glowPoli", p, 0, new Vector3(0, 0.3f, 0), new Vector3(0.25f, 0.1f, 0.2f), typeof(glowPoli));
				po.glowa.GetComponent<glowPoli>().matka = po;
				po.zabijak = Trigger("zabijak", p, Wrog, Vector3.zero, new Vector3(0.8f, 0.5f, 0.2f), typeof(zabijak));
				po.zabijak.GetComponent<zabijak>().matka = p;
				po.zabijak.SetActive(false);
				po.trans = p.transform;
				po.bomba = po.partikle = efekt;
				po.AudioS = dzwiek;
				po.HitBonus = combo;
				rc.Polic[k] = p;
			}
			// The shooting officer (floors from 50 on, placed by Reset): his clip fires (event Strzal) a bullet along
			// the floor to the left (the bullet is no child of his, which Reset turns); a stomp or a bomb ends him.
			rc.PolStrzObj = Trigger("PolStrz", elem, Wrog, new Vector3(0, naPodlodze + 0.25f, 0), new Vector3(0.2f, 0.5f, 0.2f), typeof(StrzalK), typeof(Animation));
			StrzalK sk = rc.PolStrzObj.GetComponent<StrzalK>();
			sk.Kulka = Trigger("kulka", elem, Czujnik, Vector3.zero, new Vector3(0.1f, 0.1f, 0.2f), typeof(kulkaZabi));
			sk.Kulka.SetActive(false);
			sk.transK = sk.Kulka.transform;
			sk.dok = Pod("dok", rc.PolStrzObj).transform;
			sk.dok.localPosition = new Vector3(-0.2f, -0.1f, 0);
			sk.ASource = dzwiek;
			sk.bomba = efekt;
			sk.HitBonus = combo;
			AnimationClip strzal = new AnimationClip("PolStrzal", 1.5f) { wrapMode = WrapMode.Loop };
			strzal.AddEvent(new AnimationEvent { functionName = "Strzal", time = 1 });
			rc.PolStrzObj.animation.AddClip(strzal, "PolStrzal");
			rc.PolStrzObj.animation.clip = strzal;

			// Grandma: her eyes see the player ahead, her slap throws him up; her head and body end her.
			rc.BBabciaObj = Obj("BBabcia", elem);
			GameObject b = Trigger("babcia", rc.BBabciaObj, Wrog, new Vector3(0.8f, naPodlodze + 0.25f, 0), new Vector3(0.2f, 0.5f, 0.2f), typeof(BabciaN), typeof(Animation));
			BabciaN bn = b.GetComponent<BabciaN>();
			bn.xL = -1.6f; bn.xR = 1.6f;
			bn.trans = b.transform;
			bn.partikle = bn.baPartikle = efekt;
			bn.SourceA = dzwiek;
			bn.Anim = b.animation;
			Klipy(bn.Anim, "Bidzie", "BHit", "Bzabita");
			bn.animKont = Pod("animKont", b).transform;
			bn.czujnikObj = Trigger("czujnikOczyBabci", b, Czujnik, new Vector3(-0.2f, 0, 0), new Vector3(0.5f, 0.3f, 0.2f), typeof(czujnikOczyBabci));
			bn.czujnikObj.GetComponent<czujnikOczyBabci>().skr = bn;
			bn.czujnik = bn.czujnikObj.transform;
			bn.glowa = Trigger("glowaBab", b, 0, new Vector3(0, 0.3f, 0), new Vector3(0.25f, 0.1f, 0.2f), typeof(glowaBabCzujka));
			bn.glowa.GetComponent<glowaBabCzujka>().matka = bn;
			bn.Glowa = bn.glowa.transform;
			bn.zabijak = Trigger("zabijakBaba", b, Czujnik, Vector3.zero, new Vector3(0.8f, 0.5f, 0.2f), typeof(zabijakBaba));
			rc.Babcia = new[] { b };

			// The laser: a turret on the right wall aims at the player and, charged, fires a ball that shrinks him.
			rc.LaserObj = Obj("Laser", elem);
			GameObject laser = Obj("laser", rc.LaserObj, typeof(LaserStr), typeof(LaserZmniejsz), typeof(MeshRenderer), typeof(BoxCollider), typeof(tk2dSprite));
			laser.transform.localPosition = new Vector3(1.6f, naPodlodze + 0.15f, 0);
			laser.GetComponent<BoxCollider>().size = new Vector3(0.2f, 0.3f, 0.2f);
			laser.collider.isTrigger = true;
			laser.layer = Czujnik;
			LaserStr ls = laser.GetComponent<LaserStr>();
			ls.trans = laser.transform;
			ls.Pusty = Pod("Pusty", laser).transform;
			ls.LaserTlow = Pod("LaserTlow", laser).transform;
			LaserZmniejsz lz = laser.GetComponent<LaserZmniejsz>();
			lz.AudioS = dzwiek;
			lz.odliczanie = 1;
			lz.fire = efekt;
			lz.laserPocz = Pod("laserPocz", ls.LaserTlow.gameObject).transform;
			lz.kula = Trigger("kulaZmniejsz", rc.LaserObj, Czujnik, Vector3.zero, new Vector3(0.15f, 0.15f, 0.2f), typeof(PomniejszaczS), typeof(MeshRenderer));
			lz.kula.GetComponent<PomniejszaczS>().trans = lz.kula.transform;
			lz.kula.GetComponent<PomniejszaczS>().speed = 2;
			lz.kula.SetActive(false);

			// The kitchen: the player's bomb breaks the fridge, whose cold blast turns him into an ice cube; a fat
			// suit runs about (a Cos entry, so that each Reset shows it again), caught it takes one hit for him.
			rc.LodowkaObj = Obj("Lodowka", elem);
			GameObject lod = Trigger("lodowka", rc.LodowkaObj, Czujnik, new Vector3(-0.6f, naPodlodze + 0.3f, 0), new Vector3(0.4f, 0.6f, 0.2f), typeof(tv), typeof(impactForce), typeof(Rigidbody));
			lod.rigidbody.isKinematic = true;
			lod.GetComponent<tv>().forceImpact = lod.GetComponent<impactForce>();
			lod.GetComponent<tv>().bomba = boomCold;
			Grubas gr = Trigger("Grubas", rc.LodowkaObj, Czujnik, new Vector3(-1.5f, naPodlodze + 0.2f, 0), new Vector3(0.3f, 0.4f, 0.2f), typeof(Grubas), typeof(Cos)).GetComponent<Grubas>();
			gr.XL = -1.7f; gr.XR = 1.7f;
			gr.trans = gr.transform;
			rc.ObjCosLod = new[] { gr.gameObject };

			foreach (GameObject g in new[] { rc.PolicjaObj, rc.PolStrzObj, rc.BBabciaObj, rc.LaserObj, rc.LodowkaObj }) g.SetActive(false);
		}

		// Homer crouches before his TV on house 3 (HomerObj, shown on every Reset of the house). Seeing the player
		// he stands and walks; walking (clip "Idzie") he looks for his TV, takes it (clip "Rzuca") and throws it at
		// the player. The TV stands at a spawner that puts it back on every Reset (wannaSpawn.nowyZrob), or a new one
		// (obiektSpam) once it is smashed.
		{
			GameObject elem = domy[3].GetComponent<RoomController>().objElem.gameObject;
			GameObject h = Obj("Homer", elem, typeof(Homer), typeof(Rigidbody), typeof(BoxCollider), typeof(MeshRenderer));
			h.transform.localPosition = new Vector3(-1.4f, naPodlodze + 0.1f, 0);
			h.GetComponent<BoxCollider>().size = new Vector3(0.3f, 0.19f, 0.2f);
			Homer hm = h.GetComponent<Homer>();
			hm.KontGame = Pod("KontGame", h);
			hm.Kont = Pod("Kont", hm.KontGame).transform;
			hm.KontAnim = Pod("KontAnim", hm.Kont.gameObject);
			hm.KontAnim.AddComponent<Animation>();
			hm.KontAnim.AddComponent<HomerAnim>().homer = h;
			Klipy(hm.KontAnim.animation, "OglTv", "Wstaje", "Stoi");
			AnimationClip idzie = new AnimationClip("Idzie", 1), rzuca = new AnimationClip("Rzuca", 0.8f);
			idzie.AddEvent(new AnimationEvent { functionName = "CheckTv", time = 0.1f });
			rzuca.AddEvent(new AnimationEvent { functionName = "Grab", time = 0.2f });
			rzuca.AddEvent(new AnimationEvent { functionName = "Throw", time = 0.5f });
			rzuca.AddEvent(new AnimationEvent { functionName = "Koniec", time = 0.8f });
			hm.KontAnim.animation.AddClip(idzie, "Idzie");
			hm.KontAnim.animation.AddClip(rzuca, "Rzuca");
			hm.HoldRZut = Pod("HoldRZut", hm.Kont.gameObject).transform;
			hm.HoldRZut.localPosition = new Vector3(0, 0.6f, 0);
			hm.Sensor = Trigger("czujnik", hm.KontGame, Czujnik, Vector3.zero, new Vector3(3, 0.4f, 0.2f), typeof(czujnik));
			hm.Sensor.GetComponent<czujnik>().skr = hm;
			hm.TvSensor = Trigger("czujnikTv", hm.KontGame, Czujnik, Vector3.zero, new Vector3(2.4f, 0.4f, 0.2f), typeof(czujnikTv));
			hm.TvSensor.GetComponent<czujnikTv>().Homer = h;
			hm.PuffPartikle = efekt;

			GameObject tvObj = Obj("tv", typeof(tv), typeof(impactForce), typeof(wLocieKill), typeof(Rigidbody), typeof(BoxCollider));
			tvObj.tag = "Tv";
			tvObj.layer = 19;
			tvObj.GetComponent<BoxCollider>().size = new Vector3(0.25f, 0.2f, 0.2f);
			tvObj.GetComponent<tv>().forceImpact = tvObj.GetComponent<impactForce>();
			tvObj.GetComponent<tv>().bomba = efekt;
			GameObject spawn = Obj("tvSpawn", elem, typeof(wannaSpawn));
			spawn.transform.localPosition = new Vector3(0, naPodlodze + 0.15f, 0);
			spawn.GetComponent<wannaSpawn>().obiket = tvObj;
			spawn.GetComponent<wannaSpawn>().nowyZrob = true;
			spawn.GetComponent<wannaSpawn>().obiektSpam = Prefab((GameObject)Object.Instantiate(tvObj, Vector3.zero, Quaternion.identity));
			tvObj.SetActive(false);
			domy[3].GetComponent<RoomController>().HomerObj = new[] { h, spawn };
		}

		// The helicopter comes down after the player and, once below him, fires a rocket across (warned by a
		// flashing sign); a rocket that hits him bursts (Org's explosions, Boom3) and smashes blocks on its way.
		GameObject heli = Obj("helikopter", typeof(helikopter), typeof(AudioSource));
		heli.transform.position = new Vector3(0, 3, 0);
		helikopter hs = heli.GetComponent<helikopter>();
		hs.wyhyl = 0.3f;
		o.heliS = heli;
		o.HelikopSkr = hs;
		GameObject Rakieta(string name, bool wLewo)
		{
			GameObject r = Prefab(Obj(name, typeof(rakieta), typeof(SphereCollider), typeof(ParticleSystem)));
			r.collider.isTrigger = true;
			((SphereCollider)r.collider).radius = 0.2f;
			rakieta rs = r.GetComponent<rakieta>();
			rs.ifL = wLewo;
			rs.speed = 4;
			rs.kol = (SphereCollider)r.collider;
			rs.partklMy = r.GetComponent<ParticleSystem>();
			return r;
		}
		hs.rakietaR = Rakieta("rakietaR", false);
		hs.raketaL = Rakieta("rakietaL", true);
		hs.LufaR = Obj("LufaR", heli).transform;
		hs.LufaR.localPosition = new Vector3(-2.5f, 0, 0);
		hs.LufaL = Obj("LufaL", heli).transform;
		hs.LufaL.localPosition = new Vector3(2.5f, 0, 0);
		hs.ostrzegR = Obj("ostrzegR", typeof(AlarmRocket));
		hs.ostrzegL = Obj("ostrzegL", typeof(AlarmRocket));
		foreach (GameObject a in new[] { hs.ostrzegR, hs.ostrzegL })
		{
			a.GetComponent<AlarmRocket>().worldCamera = cam;
			a.GetComponent<AlarmRocket>().guiCamera = gui;
			a.SetActive(false);
		}
		o.Boom3Obj = Objs("Boom3", 4, null, typeof(bomba3));
		o.Boom3Skr = Of<bomba3>(o.Boom3Obj);
		foreach (GameObject g in o.Boom3Obj) g.SetActive(false);
		o.kontKam = GameObject.Find("kont");
	}
}
