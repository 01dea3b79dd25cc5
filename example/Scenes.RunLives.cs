// The host's part: the run's end. A death leaves the bones and, while lives last, a heart that counts one
// off before the player comes back; the pause, play and end buttons over the run; the end screen on the
// stats page that tallies the run's coins, floor and destruction, the XP bar and the records.
using UnityEngine;
using static Scene;

public static partial class Scenes
{
	static partial void RunLives(Org o)
	{
		ObslMenu m = Get<ObslMenu>("Menu");
		End end = Get<End>("End");

		// The bones fall where the player died and fly back to the ghost (Org.Duszek) before the respawn.
		foreach (GameObject k in o.kosci) Add<Rigidbody>(k);

		// The heart that pops up over the ghost and counts the life off (SerceAnim).
		GameObject serce = Prefab(Obj("Serce", typeof(SerceAnim), typeof(AudioSource)));
		SerceAnim sa = serce.GetComponent<SerceAnim>();
		sa.hartObj = Obj("hart", serce, typeof(tk2dSprite));
		sa.hart = sa.hartObj.GetComponent<tk2dSprite>();
		sa.hartBlackObj = Obj("hartBlack", serce, typeof(tk2dSprite));
		sa.hartBlack = sa.hartBlackObj.GetComponent<tk2dSprite>();
		sa.fontObj = Obj("LabLife", serce, typeof(tk2dTextMesh));
		sa.fontS = sa.fontObj.GetComponent<tk2dTextMesh>();
		foreach (GameObject g in new[] { sa.hartObj, sa.hartBlackObj, sa.fontObj }) g.SetActive(false);
		o.Serce = serce;

		// The player's figure: it plays "Odradzanie" when the player comes back.
		You y = o.Player.GetComponent<You>();
		y.KontLudekObg = Obj("KontLudekObg", o.Player, typeof(AnimSkrypt), typeof(Animation));
		y.KontLudekObg.GetComponent<AnimSkrypt>().yosS = y;
		foreach (string c in new[] { "ZIde1", "ZJumpStart", "ZJumpStart2", "ZIceee", "ZIceee2" }) y.KontLudekObg.animation.AddClip(new AnimationClip(c, 0.5f), c);
		y.KontLudekObg.animation.AddClip(new AnimationClip("Odradzanie", 0.5f), "Odradzanie");

		// Pause, play and end over the run (ObslMenu.WlaczGre shows pause only).
		GameObject pauza = Obj("btnpauza", m.Gra, typeof(btnpauza));
		GameObject play = Obj("btnPlayP", m.Gra, typeof(btnPlayP));
		GameObject koniec = Obj("btnKoniecG", m.Gra, typeof(btnKoniecG));
		pauza.GetComponent<btnpauza>().KoniecBtn = koniec;
		pauza.GetComponent<btnpauza>().Playbtn = play;
		play.GetComponent<btnPlayP>().PauzaBtn = pauza;
		play.GetComponent<btnPlayP>().KoniecBtn = koniec;
		koniec.GetComponent<btnKoniecG>().OrgS = o;
		koniec.GetComponent<btnKoniecG>().OrgObj = o.gameObject;
		m.btnPauzGr = pauza;
		m.btnPlayGr = play;
		m.btnKonWGr = koniec;

		// The end screen: the wheel stops on the stats page, where the tally shows coins, then floor, then
		// destruction with the XP bar, then the records.
		Add<AudioSource>(end.gameObject);
		end.AndrObj = GameObject.Find("Andr");
		UILabel Label(string name, GameObject parent) { return Obj(name, parent, typeof(UILabel)).GetComponent<UILabel>(); }
		end.CaloscKont = Obj("CaloscKont", GameObject.Find("PageStats"));
		end.CoinKont = Obj("CoinKont", end.CaloscKont);
		end.LebCons = Label("LabRunCoins", end.CoinKont);
		end.TotalLebCons = Label("LabTotalCoins", end.CaloscKont);
		end.FloorKont = Obj("FloorKont", end.CaloscKont);
		end.lebFloor = Label("LabFloor", end.FloorKont);
		end.DestrKont = Obj("DestrKont", end.CaloscKont, typeof(AudioSource));
		end.LebDestruct = Label("LabDestruction", end.DestrKont);
		end.lebExp = Label("LabExpLevel", end.CaloscKont);
		end.lewelPrel = Obj("ExpBar", end.CaloscKont, typeof(UIFilledSprite)).GetComponent<UIFilledSprite>();
		end.lewelPrel.fillAmount = 0;
		end.Record1 = Obj("RecordFloor", end.CaloscKont);
		end.Record2 = Obj("RecordScore", end.CaloscKont);
		end.whiteKolo = Obj("whiteKolo", end.CaloscKont);
		end.whiteOkrag = Obj("whiteOkrag", end.CaloscKont);
		end.SpamPartikle = Obj("SpamPartikle", end.CaloscKont).transform;
		end.partikle1 = Prefab(Obj("partikleLevel"));
		end.partikle2 = Prefab(Obj("partikleRecord"));
	}
}
