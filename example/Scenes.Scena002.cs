// The host's part: the scene "scena002", a street with the walking hero (PlayerMoj) and his gun and
// hose, robots, a fire, a soda can that starts the scripted street (obslugaAnim), parallax planes and
// the on-screen buttons. Walls and the ground are on layer 0, robots on 10, props on 11, the hero on
// 13, coins on 14, the UI on 5; triggers that only sense are on layer 2.
using UnityEngine;
using static Scene;

public static partial class Scenes
{
	static partial void Scena002()
	{
		// Prefabs the scripts instantiate.
		GameObject coin = Prefab(Street.Box("moneta", Vector3.zero, new Vector3(0.5f, 0.5f, 0.5f), true));
		coin.layer = 14;
		coin.tag = "Money";
		GameObject bullet = Prefab(Street.Bullet("Pocisk", typeof(Pocisk)));
		GameObject buletR = Prefab(Street.Bullet("PociskRoboci", typeof(PociskRoboci)));
		GameObject buletL = Prefab(Street.Bullet("PociskRoboci", typeof(PociskRoboci)));
		buletR.GetComponent<PociskRoboci>().prawy = true;
		// A robot's bullet lives 5 s: at 2.5 it flies 12.5 units, so those from the pen (x > 14) die before the spawn point.
		buletR.GetComponent<PociskRoboci>().speed = buletL.GetComponent<PociskRoboci>().speed = 2.5f;
		GameObject ludek = Prefab(Street.Box("ludek_zrobota", Vector3.zero, new Vector3(0.4f, 0.6f, 0.4f), true, typeof(Animator), typeof(ludek_zrobota)));
		ludek.GetComponent<ludek_zrobota>().animations = ludek.GetComponent<Animator>();
		ludek.GetComponent<ludek_zrobota>().moneta = coin;

		// The street: ground, end walls, the spawn point, the camera rig and the organizer.
		foreach (GameObject s in new[] { Street.Box("ulica", new Vector3(10, -0.5f, 0), new Vector3(120, 1, 4), false),
			Street.Box("scianaL", new Vector3(-40, 10, 0), new Vector3(1, 20, 4), false), Street.Box("scianaP", new Vector3(60, 10, 0), new Vector3(1, 20, 4), false),
			Street.Box("plotL", new Vector3(14.1f, 0.25f, 0), new Vector3(0.2f, 0.5f, 4), false), Street.Box("plotP", new Vector3(19.5f, 0.25f, 0), new Vector3(0.2f, 0.5f, 4), false) })
		{
			s.tag = "Sciana";
			s.AddComponent<tk2dSprite>();
		}
		Obj("spawnerStart").transform.position = new Vector3(0, 0.05f, 0);
		GameObject camHolder = Obj("camHolder", typeof(SmoothFollow), typeof(Animation));
		camHolder.transform.position = new Vector3(0, 2, 0);
		Street.Anim(camHolder, "camKont", 2, false);
		GameObject kamKont = Obj("kamKont", camHolder, typeof(kontenerKam));
		kamKont.transform.localPosition = Vector3.zero;
		GameObject cam = Obj("Main Camera", kamKont, typeof(Camera), typeof(AudioListener));
		cam.tag = "MainCamera";
		cam.transform.localPosition = new Vector3(0, 0, -10);
		Organizer o = Obj("Organizer", typeof(Organizer)).GetComponent<Organizer>();
		o.pozycjaSpawnu = GameObject.Find("spawnerStart").transform;
		o.Kam = cam.transform;
		o.kamKontroler = kamKont;
		o.myAudioList = cam.GetComponent<AudioListener>();
		o.kosci = Objs("kosc", 3, null);
		o.Player = Prefab(Street.Hero(bullet));
		Street.Hero(bullet);
		for (int i = 1; i <= 2; i++)
		{
			PlanTla p = Obj("tlo" + i, typeof(PlanTla)).GetComponent<PlanTla>();
			p.cameraTrams = cam.transform;
			p.przsuniecie = 2 * i;
		}

		// On-screen buttons: left and right (touches read by uiCameraSkry through the NGUI camera), fire,
		// jump and restart (NGUI presses).
		GameObject ui = Obj("CameraNGUI", typeof(Camera), typeof(UICamera), typeof(uiCameraSkry));
		ui.transform.position = new Vector3(1000, 0, -5);
		ui.GetComponent<Camera>().orthographic = true;
		ui.GetComponent<Camera>().orthographicSize = 1;
		uiCameraSkry skry = ui.GetComponent<uiCameraSkry>();
		skry.Kam = ui.GetComponent<Camera>();
		skry.maska = 1 << 5;
		GameObject btn1 = Street.Box("btn1", new Vector3(998.5f, -0.7f, 0), new Vector3(0.4f, 0.4f, 0.1f), false, typeof(UISprite));
		GameObject btn2 = Street.Box("btn2", new Vector3(999.1f, -0.7f, 0), new Vector3(0.4f, 0.4f, 0.1f), false, typeof(UISprite));
		btn1.layer = btn2.layer = 5;
		skry.Btn1_UiSprite = btn1.GetComponent<UISprite>();
		skry.Btn2_UiSprite = btn2.GetComponent<UISprite>();
		Obj("btn3", typeof(UISprite), typeof(btn3)).GetComponent<btn3>().spr = Get<UISprite>("btn3");
		Obj("btn4", typeof(UISprite), typeof(btn4)).GetComponent<btn4>().spr = Get<UISprite>("btn4");
		Obj("btn5restart", typeof(btn5restart));

		// Robots: one in its pen ahead, an enemy at the far end, and those the UFO lets out.
		Street.Robot("robot", new Vector3(16.5f, 1.05f, 0), buletR, buletL, ludek);
		GameObject enemy = Street.Box("Enemy", new Vector3(55, 1.05f, 0), new Vector3(1, 2, 1), false, typeof(Rigidbody), typeof(Enemy));
		enemy.tag = "Enemy";
		enemy.layer = 10;
		enemy.rigidbody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionZ;

		// The fire the hose puts out, and the soda can whose throw into the bin starts the scripted street.
		GameObject fire = Obj("ogien", typeof(CapsuleCollider), typeof(ParticleSystem), typeof(ogien));
		fire.transform.position = new Vector3(5, 0, 0);
		fire.tag = "Ogien";
		fire.GetComponent<CapsuleCollider>().center = new Vector3(0, 1, 0);
		fire.collider.isTrigger = true;
		fire.GetComponent<ogien>().Pogien = fire.GetComponent<ParticleSystem>();
		fire.GetComponent<ogien>().moneta = coin;
		fire.GetComponent<ogien>().wyrzutani = fire.transform;
		GameObject soda = Street.Box("soda1", new Vector3(-4.5f, 0.15f, 0), new Vector3(0.3f, 0.3f, 0.3f), false, typeof(Rigidbody), typeof(impactForce));
		soda.layer = 11;
		soda.rigidbody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionZ;
		GameObject anim = Obj("obslugaAnim", typeof(obslugaAnim), typeof(Animation));
		GameObject kosz = Street.Box("kosz", new Vector3(-8, 0.5f, 0), new Vector3(1, 1, 1), true, typeof(czujnikKosza));
		kosz.layer = 11;
		kosz.GetComponent<czujnikKosza>().obsSkrypt = anim;

		// The scripted street: each object's clip sends its events to the next part of the story.
		obslugaAnim a = anim.GetComponent<obslugaAnim>();
		a.soda = anim;
		Street.Anim(anim, "soda", 1.5f, false, "BoomSzafa", 0.5f, "CarHit", 1);
		a.szafa = Obj("szafa", typeof(Animation), typeof(Rigidbody));
		a.car = Obj("car", typeof(Animation), typeof(carAnim));
		Street.Anim(a.car, "car", 1, false, "HydrantHit", 0.5f, "CarRozwalony", 0.6f, "BoomCar", 0.7f);
		a.car.GetComponent<carAnim>().obsAnim = anim;
		a.car.GetComponent<carAnim>().carRozw = Obj("carRozw", typeof(MeshRenderer));
		a.car.GetComponent<carAnim>().carRozw.renderer.enabled = false;
		a.hydrant = Obj("hydrant", typeof(Animation), typeof(hydrAnim));
		Street.Anim(a.hydrant, "hydrant", 3, false, "FontannaStart", 0.3f, "ufohit", 2.5f);
		a.hydrant.GetComponent<hydrAnim>().ObjAnim = anim;
		a.ufo = Obj("ufo", typeof(Animation));
		a.ufoRozp = Obj("ufoRozp", typeof(Animation), typeof(ufoRozp));
		Street.Anim(a.ufoRozp, "ufoRozp", 1, true, "UfoBoom", 0.5f);
		a.ufoRozp.GetComponent<ufoRozp>().skrAnim = anim;
		a.ufoRozp.SetActive(false);
		a.kubel = Obj("kubel", typeof(Rigidbody));
		a.tv = Obj("tv", typeof(Rigidbody));
		foreach (GameObject g in new[] { a.szafa, a.kubel, a.tv }) g.rigidbody.isKinematic = true;
		a.camKont = camHolder;
		a.smothKam = camHolder.GetComponent<SmoothFollow>();
		a.kontSh = kamKont;
		a.cel3 = Obj("cel3").transform;
		a.CelLudek1 = Obj("CelLudek1").transform;
		a.CelLudek1.position = new Vector3(24, 0.05f, 0);
		a.roboWychodzace1 = Street.Robot("roboWychodzace1", new Vector3(30, 1.05f, 0), buletR, buletL, ludek);
		roboWychUfo w = a.roboWychodzace1.AddComponent<roboWychUfo>();
		w.anim = a.roboWychodzace1.GetComponent<Animator>();
		w.anim.AddCurve("Strzela", x => true, 100, 2, 2.1f);
		w.anim.AddCurve("Tekstura", x => true, 100, 3, 3.1f);
		w.pocisk = buletL;
		w.pociskHolder = a.roboWychodzace1.transform.Find("LufaL");
		w.brzuch = Obj("brzuch", a.roboWychodzace1, typeof(MeshRenderer));
		a.roboWychodzace1.SetActive(false);
		a.roboWychodzace2 = Obj("roboWychodzace2", typeof(robotyWychdozce1));
		GameObject[] roboty = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			roboty[i] = Street.Robot("robot" + i, new Vector3(32 + 2 * i, 1.05f, 0), buletR, buletL, ludek);
			roboty[i].transform.parent = a.roboWychodzace2.transform;
			roboty[i].SetActive(false);
		}
		a.roboWychodzace2.GetComponent<robotyWychdozce1>().roboty = roboty;
		a.roboWychodzace2.SetActive(false);
	}

	/// <summary>The street's builders.</summary>
	static class Street
	{
		/// <summary>The hero: a rigidbody box with the gun (auto-aimed by Widok), the hose and the hands
		/// (nosidlo) inside PlayerInside, which turns about z to face left or right.</summary>
		public static GameObject Hero(GameObject bullet)
		{
			GameObject h = Box("PlayerKont", Vector3.zero, new Vector3(1, 2, 1), false, typeof(Rigidbody), typeof(AudioSource), typeof(PlayerMoj));
			h.GetComponent<BoxCollider>().center = new Vector3(0, 1, 0);
			h.tag = "Player";
			h.layer = 13;
			h.rigidbody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionZ;
			PlayerMoj p = h.GetComponent<PlayerMoj>();
			p.layerMask = 1 | 1 << 10;
			p.animator = Obj("model", h, typeof(Animator)).GetComponent<Animator>();
			p.animator.AddCurve("Stopki", x => x.GetFloat("run") > 0.5f, 0.5f, 0, 0.1f);
			p.PlayerInside = Obj("PlayerInside", h).transform;
			p.PlayerInside.localPosition = new Vector3(0, 1, 0);
			p.Gun = Obj("Gun", h);
			p.Gun.transform.localPosition = new Vector3(0, 1.3f, 0);
			p.lufa2 = Obj("lufa2", p.Gun).transform;
			p.lufa2.localPosition = Vector3.zero;
			p.lufa2.localRotation = Quaternion.Euler(0, 90, 0);
			p.lufa = Obj("lufa", p.lufa2.gameObject).transform;
			p.lufa.localPosition = new Vector3(0.8f, 0, 0);
			p.Pocisk1 = bullet;
			Transform cel = Obj("cel", p.PlayerInside.gameObject).transform;
			cel.localPosition = new Vector3(3, 0, 0);
			p.Widok = Box("Widok", Vector3.zero, new Vector3(16, 8, 2), true, typeof(Rigidbody), typeof(Widok));
			p.Widok.rigidbody.isKinematic = true;
			p.Widok.transform.parent = h.transform;
			p.Widok.layer = 2;
			p.WidokS = p.Widok.GetComponent<Widok>();
			p.WidokS.wrogowie = new Transform[5];
			p.WidokS.Player = h.transform;
			p.WidokS.GunHolder = p.Gun.transform;
			p.WidokS.celEmpty = p.WidokS.target = cel;
			GameObject hose = Obj("sikawka", p.PlayerInside.gameObject, typeof(ParticleSystem), typeof(sikawka));
			hose.transform.localPosition = new Vector3(0.6f, 0, 0);
			hose.transform.localRotation = Quaternion.Euler(0, 90, 0);
			p.sikawka = hose.GetComponent<ParticleSystem>();
			p.sikawka.emissionRate = 0;
			p.nosidlo = p.chwytak = Box("nosidlo", Vector3.zero, new Vector3(1, 2, 1), true, typeof(nosidlo));
			p.nosidlo.transform.parent = p.PlayerInside;
			p.nosidlo.transform.localPosition = new Vector3(0.8f, 0, 0);
			p.nosidlo.layer = 2;
			p.Snosidlo = p.nosidlo.GetComponent<nosidlo>();
			p.Snosidlo.SkrLudek = p;
			p.Snosidlo.trans = p.nosidlo.transform;
			p.Snosidlo.cel = cel;
			return h;
		}

		/// <summary>A robot that walks, sees the hero 3 units ahead (patrzalka) and shoots him.</summary>
		public static GameObject Robot(string name, Vector3 at, GameObject buletR, GameObject buletL, GameObject ludek)
		{
			GameObject r = Box(name, at, new Vector3(1, 2, 1), false, typeof(Rigidbody), typeof(Animator), typeof(robotEnemy));
			r.tag = "Enemy";
			r.layer = 10;
			r.rigidbody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionZ;
			robotEnemy e = r.GetComponent<robotEnemy>();
			e.animator = r.GetComponent<Animator>();
			e.animator.AddCurve("Strzal", x => x.GetBool("strzela"), 0.5f, 0.25f, 0.35f);
			e.LufaR = Obj("LufaR", r).transform;
			e.LufaR.localPosition = new Vector3(0.7f, 0.2f, 0);
			e.LufaL = Obj("LufaL", r).transform;
			e.LufaL.localPosition = new Vector3(-0.7f, 0.2f, 0);
			e.BuletR = buletR;
			e.BuletL = buletL;
			e.ludekZrob = ludek;
			patrzalka oczy = Obj("oczy", r, typeof(patrzalka)).GetComponent<patrzalka>();
			oczy.transform.localPosition = new Vector3(0, 0.5f, 0);
			oczy.enemySkrypt = e;
			oczy.maska = 1 << 13;
			return r;
		}

		/// <summary>A bullet: a small trigger on a kinematic body, so walls without a body feel it too.</summary>
		public static GameObject Bullet(string name, System.Type script)
		{
			GameObject b = Box(name, Vector3.zero, new Vector3(0.2f, 0.2f, 0.2f), true, typeof(Rigidbody), script);
			b.rigidbody.isKinematic = true;
			return b;
		}

		public static GameObject Box(string name, Vector3 at, Vector3 size, bool trigger, params System.Type[] components)
		{
			GameObject g = Obj(name, typeof(BoxCollider));
			foreach (System.Type t in components) g.AddComponent(t);
			g.transform.position = at;
			g.GetComponent<BoxCollider>().size = size;
			g.collider.isTrigger = trigger;
			return g;
		}

		/// <summary>A legacy clip on the object, with its events (function name, time) sent to the object's scripts.</summary>
		public static void Anim(GameObject g, string name, float length, bool auto, params object[] events)
		{
			AnimationClip c = new AnimationClip(name, length);
			for (int i = 0; i < events.Length; i += 2)
				c.AddEvent(new AnimationEvent { functionName = (string)events[i], time = System.Convert.ToSingle(events[i + 1]) });
			Animation an = g.GetComponent<Animation>();
			an.AddClip(c, name);
			an.clip = c;
			an.playAutomatically = auto;
		}
	}
}
