// The host's part: the store page (tabs, arrows, buy, select, info, the bank with the coin packs),
// the remove-ads button beside the banner, the purchase panel, and the achievements' popup and list.
using UnityEngine;
using static Scene;

public static partial class Scenes
{
	static partial void StorePages()
	{
		Store st = Get<Store>("Menu");
		Org org = Get<Org>("Org");
		AndrObsluga andr = Get<AndrObsluga>("Andr");

		// Items: id, price in coins, level, price in Android coins to unlock it early.
		// Heads 1-5 are worn one at a time; power-ups 11-17 last one run; upgrades 21-25 stay, and
		// neither of those is "selected" (ObjOdbloNaStale).
		int[] items = {
			1, 0, 0, 0,  2, 300, 0, 0,  3, 500, 2, 20,  4, 800, 4, 30,  5, 1000, 6, 40,
			11, 100, 0, 0,  12, 250, 0, 0,  13, 400, 3, 20,  14, 150, 0, 0,  15, 200, 2, 10,  16, 100, 0, 0,  17, 100, 0, 0,
			21, 1500, 3, 50,  22, 2000, 5, 60,  23, 4000, 8, 80,  24, 3000, 10, 90,  25, 5000, 12, 120 };
		for (int i = 0; i < items.Length; i += 4)
		{
			int id = items[i];
			st.PlayerCenaObj[id] = items[i + 1];
			st.PlayerLevelObj[id] = items[i + 2];
			st.CenaAndroidUnlockLevelsTab[id] = items[i + 3];
			if (id > 10) org.ObjOdbloNaStale[i / 4] = id;
		}

		// The page: four tabs, the arrows, buy, select and info; the bank's cards (31 free coins, 32 coin packs).
		for (int i = 1; i <= 4; i++) Obj("btnZakladkaStore" + i, typeof(btnZakladkaStore)).GetComponent<btnZakladkaStore>().zakladka = i;
		st.btnRight = Obj("BTNstRight", typeof(BTNstRight));
		st.btnLight = Obj("BTNstLeft", typeof(BTNstLeft));
		st.BtnKupObj = Obj("btnKup", typeof(btnKup));
		st.BtnSelectObj = Obj("btnSelectStore", typeof(btnSelectStore));
		st.infoBtn = Obj("btnInfoStore", typeof(btnInfoStore));
		st.BankAndroid = Obj("BankAndroid");
		Obj("btnGetFree", st.BankAndroid, typeof(btnGetFree));
		for (int i = 1; i <= 3; i++)
		{
			btnZakupAndr1 pack = Obj("btnZakupAndr" + i, st.BankAndroid, typeof(btnZakupAndr1)).GetComponent<btnZakupAndr1>();
			pack.idZakupu = i;
			pack.AndrObj = andr.gameObject;
		}

		// Remove-ads beside the banner (AndrObsluga shows it with the banner), and the panel that
		// slides in after a purchase, with its close button.
		andr.BtnWylacz = Obj("btnKupRemovAd", typeof(btnKupRemovAd));
		andr.BtnWylacz.GetComponent<btnKupRemovAd>().idZakupu = 4;
		andr.BtnWylacz.GetComponent<btnKupRemovAd>().AndrObj = andr.gameObject;
		andr.BtnWylacz.SetActive(false);
		andr.PanelZakuObj = Obj("PanelZakupow", typeof(PanelZakupow));
		PanelZakupow pz = andr.PanelZakuObj.GetComponent<PanelZakupow>();
		pz.karta = Obj("kartaZakupu", andr.PanelZakuObj);
		pz.karta.transform.localPosition = new Vector3(0, 800, 0);
		Obj("btn_exitZakup", pz.karta, typeof(btn_exitTotal)).GetComponent<btn_exitTotal>().panExit = andr.PanelZakuObj;
		andr.PanelZakuObj.SetActive(false);

		// Achievements: Org sends AchivPlay to Achiv's object; the popup (AchivSkr) follows the player.
		GameObject achivs = GameObject.Find("Achivmenty");
		org.AchivObj = achivs;
		Achiv achiv = achivs.GetComponent<Achiv>();
		achiv.AchivObj = Obj("AchivSkr", typeof(AchivSkr));
		AchivSkr popup = achiv.AchivObj.GetComponent<AchivSkr>();
		popup.worldCamera = Get<Camera>("Camera");
		popup.guiCamera = Get<Camera>("CameraNGUI");
		achiv.AchivObj.SetActive(false);

		// The list: btn_achiv puts the Resources prefab "AchivShow" under "Others"; a row per
		// achievement with its trophy; btzZ closes it. It hides three menu buttons while it shows.
		andr.btnAchv = Obj("btn_achiv", typeof(btn_achiv));
		GameObject list = Prefab(Obj("AchivShow", typeof(AchivShow)));
		GameObject[] rows = Objs("idAchiv", 14, list, typeof(idAchiv));
		list.GetComponent<AchivShow>().AchivObj = Of<idAchiv>(rows);
		list.GetComponent<AchivShow>().AchivSkr = achiv; // AchivShow.Awake finds it again
		Obj("btzZ", list, typeof(btzZ)).GetComponent<btzZ>().Matka = list;
		Resources.Register("AchivShow", list);
	}
}
