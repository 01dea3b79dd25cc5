// The host's part: the menu wheel (MainMenu) with its pages -1, 1, 0 (main), 2 (store) and 3 (stats), the
// buttons that turn it, the stats labels, the sound and music switches, the social links and the exit panel.
using UnityEngine;
using static Scene;

public static partial class Scenes
{
	static partial void MenuPages()
	{
		ObslMenu m = Get<ObslMenu>("Menu");
		End end = Get<End>("End");
		AndrObsluga andr = Get<AndrObsluga>("Andr");
		UILabel Label(string name, GameObject page) { return Obj(name, page, typeof(UILabel)).GetComponent<UILabel>(); }
		void Turn(string name, GameObject page, int to) { Obj(name, page, typeof(btnClickMenu)).GetComponent<btnClickMenu>().przeniesDo = to; }

		// The wheel stands on the main page (ObslMenu turns it to z -140, -90, -45, 45, 0 for pages -1, 1, 0, 2, 3).
		GameObject wheel = Obj("MainMenu", typeof(wyrowanie));
		wheel.transform.localEulerAngles = new Vector3(0, 0, -45);
		m.MainMenu = wheel;
		m.MainMenuT = wheel.transform;
		Obj("Page-1", wheel);
		GameObject social = Obj("Page1", wheel);
		GameObject main = Obj("PageMain", wheel);
		Obj("PageStore", wheel);
		GameObject stats = Obj("PageStats", wheel);

		Turn("BtnStats", main, 3);
		Turn("BtnStore", main, 2);
		Turn("BtnStatsBack", stats, 0);
		Obj("BtnMoreGames", main, typeof(btnOtherGames));
		Obj("BtnRate", main, typeof(btnRateApp));
		andr.btnSound = Obj("BtnSound", main, typeof(btnDzwiek));
		andr.btnSound.GetComponent<btnDzwiek>().Belka = Obj("SoundOff", andr.btnSound);
		andr.btnMusic = Obj("BtnMusic", main, typeof(btmMusic));
		andr.btnMusic.GetComponent<btmMusic>().Belka = Obj("MusicOff", andr.btnMusic);
		Get<Org>("Org").AsourceM = m.SMSource;

		m.timeLebHour = Label("LabHours", stats);
		m.timeLebMin = Label("LabMinutes", stats);
		end.HFlrAchLebStats = Label("LabBestFloor", stats);
		end.TScoreDlebStats = Label("LabBestScore", stats);
		end.tScoreStatLebel = Label("LabTotalScore", stats);
		lebExpLewel lev = Obj("lebExpLewel", stats, typeof(lebExpLewel)).GetComponent<lebExpLewel>();
		lev.lewelExp = Label("LabLevel", stats);
		lev.MMMoney = Label("LabAndroidCoins", stats);
		lev.TotalCoiins = Label("LabCoins", stats);

		// Likes for 200 coins (each button hides its holder), and the links.
		GameObject face = Obj("FaceLikeKont", social, typeof(FaceLikeKont));
		Obj("BtnFaceLike", face, typeof(getFaceBookLike)).GetComponent<getFaceBookLike>().matka = face;
		GameObject twit = Obj("TwiterKont", social, typeof(TwiterKont));
		Obj("BtnTwitterLike", twit, typeof(GetTwiterLike)).GetComponent<GetTwiterLike>().matka = twit;
		GameObject yt = Obj("youtubeKont", social, typeof(youtubeKont));
		Obj("BtnYoutubeLike", yt, typeof(GetYoutubeLike)).GetComponent<GetYoutubeLike>().matka = yt;
		Obj("BtnFacebook", social, typeof(btnFacebook));
		Obj("BtnTwitter", social, typeof(btnTwitter));

		// The exit panel, out of sight until the Back key on the main page.
		GameObject exit = Obj("panExir", typeof(panExir));
		panExir pe = exit.GetComponent<panExir>();
		pe.karta = Obj("karta", exit);
		pe.karta.transform.localPosition = new Vector3(0, 800, 0);
		Obj("btn_exitTotal", pe.karta, typeof(btn_exitTotal)).GetComponent<btn_exitTotal>().panExit = exit;
		Obj("btn_yesExit", pe.karta, typeof(btn_yesExit));
		exit.SetActive(false);
		andr.PanelExit = exit;
		andr.PExitSk = pe;
	}
}
