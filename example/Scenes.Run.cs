// The host's part: the run in the main scene. The camera rig with the intro's animation, the player
// prefab with its crusher and bomb, and the tower's floors (RoomController houses): each a row of
// blocks to stand on and smash, two side walls and a floor counter at its top.
using UnityEngine;
using static Scene;

public static partial class Scenes
{
	const float Dlugosc = 2.5f;

	static partial void Run()
	{
		Org o = Get<Org>("Org");
		ObslMenu m = Get<ObslMenu>("Menu");
		TouchNew touch = Get<TouchNew>("TouchNew");
		GameObject camHolder = GameObject.Find("camHolder");
		GameObject cam = GameObject.Find("Camera");
		Screen.width = 720; Screen.height = 1280;
		cam.GetComponent<Camera>().orthographic = true;
		cam.GetComponent<Camera>().orthographicSize = 3;

		// The camera rig: camHolder follows the player; its child plays the intro clip, whose events
		// camH hands back to camGlob.
		GameObject camAnim = Obj("camAnim", camHolder, typeof(Animation), typeof(camH));
		camAnim.GetComponent<camH>().CamHG = camHolder;
		AnimationClip cam1 = new AnimationClip("cam1", 2);
		cam1.AddEvent(new AnimationEvent { functionName = "Boom", time = 1 });
		cam1.AddEvent(new AnimationEvent { functionName = "Koniec", time = 2 });
		camAnim.animation.AddClip(cam1, "cam1");
		GameObject kont = GameObject.Find("kont");
		kont.transform.parent = camAnim.transform;
		kont.AddComponent<kontenerKam>();
		GameObject kamHolder00 = GameObject.Find("kamHolder00");
		kamHolder00.transform.parent = kont.transform;
		cam.transform.parent = kamHolder00.transform;
		cam.transform.localPosition = new Vector3(0, 0, -10);

		GameObject play = Obj("BtnPlay", typeof(btnClickMenu));
		play.GetComponent<btnClickMenu>().przeniesDo = 4;
		play.transform.parent = GameObject.Find("PageMain").transform;

		GameObject spawner = GameObject.Find("spawnerStart");
		spawner.transform.position = new Vector3(0, -1, 0);
		GameObject graKont = Obj("GraKont");
		m.Gra = Obj("Gra");
		Obj("btnReset", m.Gra, typeof(btnReset));
		o.GraKont = graKont;
		o.CamGlob = camHolder;
		o.kamHolder = camHolder.transform;
		o.spawner = spawner.transform;
		o.Dom_Old1 = new int[2]; o.Dom_Old2 = new int[2]; o.Dom_Old3 = new int[2];
		o.Dom_Old4 = new int[2]; o.Dom_Old5 = new int[2]; o.Dom_Old6 = new int[2];
		for (int i = 0; i < 10; i++) { GameObject s = Obj("skrawek" + i, typeof(Rigidbody)); s.tag = "Fizyka"; }

		// The bank that the intro's bomb blows open.
		GameObject bank = Obj("bank");
		bombBank bb = Obj("bombBank", bank, typeof(bombBank)).GetComponent<bombBank>();
		bb.Obj = Objs("sztaba", 3, bank, typeof(Rigidbody));
		bb.objPart = Objs("bankPart", 2, bank);
		bb.skr = Obj("bankCos", bank, typeof(Cos));
		bb.CamHGlob = camHolder;

		o.Player = Player();
		GameObject ja = Obj("ja", typeof(jaIntro), typeof(Animation));
		AnimationClip jaInt = new AnimationClip("jaInt", 1);
		jaInt.AddEvent(new AnimationEvent { functionName = "Spamuj", time = 0.5f });
		ja.animation.AddClip(jaInt, "jaInt");
		jaIntro intro = ja.GetComponent<jaIntro>();
		intro.Spawner = spawner.transform;
		intro.Player = o.Player;
		intro.Touchh = touch.gameObject;
		intro.ja = ja;
		ja.SetActive(false);

		camGlob g = camHolder.GetComponent<camGlob>();
		g.bankKontener = bank;
		g.bomb = bb;
		g.bombaGO = bb.gameObject;
		g.CamHolderObj = camHolder.transform;
		g.CamHolderGObj = camAnim;
		g.intrPlayr = ja;
		g.intrPlayerAnim = ja.animation;
		g.intrPlayerobj = ja;
		g.spawner = spawner.transform;
		g.graKont = graKont.transform;
		g.kamH00 = kamHolder00.transform;
		g.ASourceM = o.AsourceM;

		// The tutorials: the first jump (two), the rocket and the casino; a tap closes one.
		o.tut1 = Obj("tutorial1", typeof(tutorial2));
		o.tut2 = Obj("tutorial2", typeof(tutorial2));
		o.tut3 = Obj("tutorial3", typeof(tutorial3));
		o.tut4 = Obj("tutorial4", typeof(tutorial4));
		o.tut1.GetComponent<tutorial2>().OrgObj = o.tut2.GetComponent<tutorial2>().OrgObj = o.gameObject;
		o.tut3.GetComponent<tutorial3>().OrgObj = o.tut4.GetComponent<tutorial4>().OrgObj = o.gameObject;
		foreach (GameObject t in new[] { o.tut1, o.tut2, o.tut3, o.tut4 }) t.SetActive(false);

		GameObject[] domy = new GameObject[17];
		for (int i = 0; i < domy.Length; i++) domy[i] = Dom(i, o);
		o.DomyZestaw1 = domy;
		m.KasDom = domy[16].GetComponent<RoomController>();
		m.KasDom.KasynoObj = new GameObject[15];
		RunCoins(o, domy);
		RunDangers(o, domy);
		RunPowerUps(o, domy);
		RunLives(o);
		RunCasino(o, domy);
	}

	// The parts of the run that lie in the files Scenes.Run*.cs: what the floors hold and the run's end.
	static partial void RunCoins(Org o, GameObject[] domy);
	static partial void RunDangers(Org o, GameObject[] domy);
	static partial void RunPowerUps(Org o, GameObject[] domy);
	static partial void RunLives(Org o);
	static partial void RunCasino(Org o, GameObject[] domy);

	/// <summary>The player: it walks between the walls, jumps, and with a swipe down its crusher lays a bomb
	/// that smashes the blocks under it.</summary>
	static GameObject Player()
	{
		GameObject p = Prefab(Obj("Player", typeof(You), typeof(AudioSource), typeof(Rigidbody), typeof(BoxCollider)));
		p.layer = 13;
		p.GetComponent<BoxCollider>().size = new Vector3(0.24f, 0.24f, 0.24f);
		p.rigidbody.useGravity = false;
		p.rigidbody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
		You y = p.GetComponent<You>();
		y.jumpVelocity = 5;
		y.speed = 1.3f; // the walking pace that the bomb's hole is laid out for
		y.lewo = true;
		y.maska = 1 << 8 | 1 << 17;
		y.sprite = Obj("sprite", p, typeof(tk2dSprite)).GetComponent<tk2dSprite>();
		y.zgniatacz = Obj("zgniatacz", p, typeof(BoxCollider), typeof(Zgniat));
		y.zgniatacz.transform.localPosition = new Vector3(0, -0.72f, 0);
		y.zgniatacz.GetComponent<BoxCollider>().size = new Vector3(0.2f, 1, 0.2f);
		y.zgniatacz.collider.isTrigger = true;
		y.zgniatacz.GetComponent<Zgniat>().SYou = y;
		y.zgniatacz.SetActive(false);
		y.bomba = Prefab(Obj("bomba", typeof(bomba), typeof(SphereCollider), typeof(Rigidbody)));
		y.bomba.collider.isTrigger = true;
		y.bomba.rigidbody.isKinematic = true;
		y.bomba.GetComponent<bomba>().scala = 1.2f;
		y.bomba2 = Prefab(Obj("bomba2", typeof(bomba), typeof(SphereCollider), typeof(Rigidbody)));
		y.bomba2.collider.isTrigger = true;
		y.bomba2.rigidbody.isKinematic = true;
		y.bomba2.GetComponent<bomba>().scala = 1.2f;
		return p;
	}

	/// <summary>A floor of the tower: its top at the house's origin, its blocks at the bottom.</summary>
	static GameObject Dom(int i, Org o)
	{
		GameObject d = Obj("Dom" + i, typeof(RoomController));
		d.GetComponent<RoomController>().dlugosc = Dlugosc;
		for (int b = 0; b < 10; b++)
		{
			GameObject k = Obj("klocek" + b, d, typeof(BoxCollider));
			k.layer = 17;
			k.tag = "Sciana";
			k.transform.localPosition = new Vector3(-1.8f + b * 0.4f, 0.15f - Dlugosc, 0);
			k.GetComponent<BoxCollider>().size = new Vector3(0.4f, 0.3f, 1);
		}
		foreach (float x in new[] { -2.1f, 2.1f })
		{
			GameObject w = Obj("sciana", d, typeof(BoxCollider));
			w.transform.localPosition = new Vector3(x, -Dlugosc / 2, 0);
			w.GetComponent<BoxCollider>().size = new Vector3(0.2f, Dlugosc, 1);
		}
		GameObject l = Obj("liczydlo", d, typeof(BoxCollider), typeof(liczydlo));
		l.transform.localPosition = new Vector3(0, -0.3f, 0);
		l.GetComponent<BoxCollider>().size = new Vector3(4, 0.1f, 1);
		l.collider.isTrigger = true;
		l.GetComponent<liczydlo>().orgS = o;
		return d;
	}
}
