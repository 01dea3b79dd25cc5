// The host's part: what helps the player in the run. Bought for good in the store, a rocket, a magnet and
// the Hulk come on their floors (Org.SpamDomZestaw1), each a pick-up in the floor's container
// (RoomController.objElem, moved to the floor on each Reset). The rocket flies the player up, then down
// through the floors, steered by tilting the phone; its nose smashes what it meets. The magnet widens the
// coins' reach; the Hulk grows big and fast, and his shield (sh2) smashes what he walks into. The bathtub
// (a Wanna interior) carries the player down through the floors with his shield (bombShild) on, then
// bursts into pieces (skrCos_W). Coming back after a death lets off a blast (BombPromi).
using UnityEngine;
using static Scene;

public static partial class Scenes
{
	static partial void RunPowerUps(Org o, GameObject[] domy)
	{
		GameObject p = o.Player;
		You y = p.GetComponent<You>();
		float naPodlodze = 0.3f - Dlugosc; // the top of a floor's blocks, in the floor's space

		// The rocket: the holder turns it up (180) or down (0), the rocket itself leans with the steering
		// (90 upright); the green and the purple rocket are one, coloured by MyRakiet.
		y.RakHolderObj = Obj("RakHolder", p);
		y.RakHolderObjTrans = y.RakHolderObj.transform;
		y.RakietaObj = Obj("Rakieta", y.RakHolderObj, typeof(MyRakiet), typeof(Animation));
		y.RakietaObjTrans = y.RakietaObj.transform;
		y.rakietaS = y.RakietaObj.GetComponent<MyRakiet>();
		y.rakietaS.Zielona = new[] { Obj("zielona", y.RakietaObj) };
		y.rakietaS.Fioletowa = new[] { Obj("fioletowa", y.RakietaObj) };
		Tarcza("nosRakiety", y.RakHolderObj, new Vector3(0.5f, 0.6f, 1));
		// The store's one-off booster (Org.DopalaczCzop) rides the same holder.
		y.RakCzopObj = Obj("RakCzop", y.RakHolderObj, typeof(Animation));
		y.RakHolderObj.SetActive(false);
		// The big bomb that the rocket leaves where it lands.
		y.bombaMega = Prefab(Obj("bombaMega", typeof(bomba), typeof(SphereCollider), typeof(Rigidbody)));
		y.bombaMega.collider.isTrigger = true;
		y.bombaMega.rigidbody.isKinematic = true;
		y.bombaMega.GetComponent<bomba>().scala = 2.5f;

		// The magnet's glow; the Hulk's figure, with his shield that smashes and roars (halkSound).
		y.magnezoSpr = Obj("magnezoSpr", p);
		y.magnezoSpr.SetActive(false);
		y.duzyJa = Obj("duzyJa", p);
		y.malyJa = Obj("malyJa", p);
		y.HalkJa = Obj("HalkJa", p);
		y.sh2 = Tarcza("sh2", p, new Vector3(0.5f, 0.2f, 1), typeof(halkSound));
		y.sh2.GetComponent<halkSound>().Skr = y;
		foreach (GameObject g in new[] { y.malyJa, y.HalkJa, y.sh2 }) g.SetActive(false);

		// The shield that the bathtub (and the grandma's slap) turns on: it smashes the floors it falls through.
		y.bombShild = Tarcza("bombShild", p, new Vector3(0.5f, 0.3f, 1));

		// The blast on coming back after a death: it knocks the enemies near by.
		y.BombPromi = Prefab(Obj("BombPromi", typeof(bombPromieniowanie), typeof(SphereCollider), typeof(Rigidbody)));
		y.BombPromi.collider.isTrigger = true;
		y.BombPromi.rigidbody.isKinematic = true;
		y.BombPromi.GetComponent<bombPromieniowanie>().scala = 2;

		// The bathtub: it stands on the floor until the player steps in (its step, przkeaznik, on layer 11);
		// then it rides on him and, when the ride ends, bursts into skrCos_W's pieces.
		GameObject wanna = Prefab(Obj("wanna", typeof(wanna), typeof(Rigidbody)));
		wanna.rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
		wanna w = wanna.GetComponent<wanna>();
		w.kolidery1 = Obj("kolidery1", wanna, typeof(BoxCollider));
		w.kolidery1.layer = 11;
		w.kolidery1.GetComponent<BoxCollider>().size = new Vector3(0.5f, 0.25f, 1);
		GameObject stopien = Obj("przkeaznik", wanna, typeof(przkeaznik), typeof(BoxCollider));
		stopien.layer = 11;
		stopien.GetComponent<BoxCollider>().size = new Vector3(0.7f, 0.4f, 1);
		stopien.collider.isTrigger = true;
		stopien.GetComponent<przkeaznik>().wannaS = w;
		w.lunaSprite = Obj("luna", wanna, typeof(tk2dSprite)).GetComponent<tk2dSprite>();
		w.luna = w.lunaSprite.transform;
		Cos skorupy = GameObject.Find("skrCos_W").GetComponent<Cos>();
		skorupy.Obj = Objs("skorupaWanny", 4, skorupy.gameObject, typeof(Rigidbody));
		for (int i = 0; i < skorupy.Obj.Length; i++)
		{
			skorupy.Obj[i].transform.localPosition = new Vector3(-0.15f + i * 0.1f, 0, 0);
			skorupy.Obj[i].rigidbody.isKinematic = true;
			skorupy.Obj[i].SetActive(false);
		}

		for (int i = 0; i < domy.Length; i++)
		{
			RoomController rc = domy[i].GetComponent<RoomController>();
			if (rc.objElem == null) rc.objElem = Obj("elem" + i).transform;
			GameObject elem = rc.objElem.gameObject;
			rc.RakietaZObj = PickUp("rakietaZ", elem, naPodlodze, typeof(rakietaZ));
			rc.RakietaFObj = PickUp("rakietaF", elem, naPodlodze, typeof(rakietaF));
			rc.MagnezObj = PickUp("magnez", elem, naPodlodze, typeof(MagnezZ));
			// The Hulk's can breaks when taken (Halkowanie destroys it): one per floor for the run.
			rc.HalkObj = PickUp("halk", elem, naPodlodze, typeof(Halkowanie), typeof(tk2dSprite), typeof(Cos));
			rc.HalkSkr = rc.HalkObj.GetComponent<Cos>();
			rc.WannaObj = Obj("Wanna", elem);
			// Made past Obj, so that Blanks leaves its tub (obiket) empty: Reset makes the tub when there is none.
			GameObject spawn = new GameObject("wannaSpawn");
			spawn.transform.parent = rc.WannaObj.transform;
			wannaSpawn ws = spawn.AddComponent<wannaSpawn>();
			ws.transform.localPosition = new Vector3(0.6f, naPodlodze + 0.2f, 0);
			ws.obiektSpam = wanna;
			rc.Obiekt = new[] { ws.gameObject };
			rc.WannaObj.SetActive(false);
		}
	}

	/// <summary>A pick-up standing on the floor in the middle, where the player walks by; hidden until its floor
	/// shows it. On layer 14, which the player's side rays (You.NaBoki) pass, so that he walks into it.</summary>
	static GameObject PickUp(string name, GameObject elem, float naPodlodze, params System.Type[] components)
	{
		GameObject g = Obj(name, elem, components);
		g.layer = 14;
		g.transform.localPosition = new Vector3(0, naPodlodze + 0.2f, 0);
		Add<BoxCollider>(g).size = new Vector3(0.3f, 0.4f, 1);
		g.collider.isTrigger = true;
		g.SetActive(false);
		return g;
	}

	/// <summary>A shield round the player (bombShild): what it touches on layers 8 and 17 breaks, enemies (16) are hit.</summary>
	static GameObject Tarcza(string name, GameObject parent, Vector3 size, params System.Type[] more)
	{
		GameObject g = Obj(name, parent, typeof(bombShild), typeof(BoxCollider));
		foreach (System.Type t in more) g.AddComponent(t);
		g.GetComponent<BoxCollider>().size = size;
		g.collider.isTrigger = true;
		return g;
	}
}
