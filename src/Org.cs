/*
 * Runs one game scene from a single MonoBehaviour. Awake loads saved coins, tutorial flags and the
 * two 45-slot store arrays. Start pools the floor segments and starts two self-restarting timers:
 * one counts seconds, the other checks destruction streaks and achievements. Many requests arrive
 * as static flags such as zabity, spamSkrawki, SChrup, MoneySound or Boom3; Update reads and
 * clears them each frame and turns them into sounds, pooled effects, slow-motion tweens or death
 * handling. While StrEndles is set, Endless adds floors below the tower through SpamowanieDomu and
 * SpamDomZestaw1. Setting Podstrona to 4 raises Reset, so Resetowanie clears run state and
 * rebuilds the first six floors; Podstrona 5, set by KWyjscie when no lives remain, ends the run.
 */
using UnityEngine;
using System.Collections;

public class Org : MonoBehaviour
{
	/// <summary>
	/// Update applies these every frame: Music false sets the AsourceM volume to 0 (0.65
	/// otherwise), and Sound false sets the global AudioListener volume to 0.
	/// </summary>
	public static bool Music = true;
	public static bool Sound = true;
	public bool AndroidWer;
	public bool LiteWer;
	public int YourLevel;
	/// <summary>
	/// The 2000 initializer is overwritten in Awake by the saved value. DdawanieKupionejKasy later
	/// adds store purchases to it and saves it again.
	/// </summary>
	public float TotalCoins = 2000;
	public float TotalAndroidCoins;

	public float FloorAchivd;
	public float BestScore;
	public obslugaStore StoreAppSkryp;

/*---------------------------------Fabs-----------------------------*/
	public End EndS;
	public GameObject EndObj;

/*---------------------------------Static-----------------------------*/
	public static Vector3 PozYou = new Vector3(0,1999,0);
	/// <summary>
	/// Set by ObsKupionychRzeczy when store slot 15 is owned at a reset; that slot is consumed at
	/// the same time.
	/// </summary>
	public static bool PodwajaczKasy = false;

/*---------------------------------UPTUTORIAL-----------------------------*/
	public GameObject tut1;
	public GameObject tut2;
	public GameObject tut3;
	public GameObject tut4;


	public int tut1Byl = 0;
	public int tut3Byl = 0;
	public int tut4Byl = 0;

	/// <summary>
	/// Raised by every slow-motion ramp into slow time and by pausing. The ramps back out clear it
	/// at their start, not when the tween finishes, and Resetowanie also clears it.
	/// </summary>
	public bool WSlowMo = false;
	
	  
	
	/// <summary>
	/// Each OdpTut method shows its tutorial object and starts its animation by message. It then
	/// ramps Time.timeScale from 1 to 0 over 0.4 real seconds via SlowMoFunc3. None of them
	/// restores time; SlowMoOutFunc3 is the matching ramp from 0 back to 1.
	/// </summary>
	public void OdpTut1()
	{
		tut1.SetActive(true);
		tut1.SendMessage("AnimStart");
		SlowMoFunc3();
	}
	
	public void OdpTut2()
	{
		tut2.SetActive(true);
		tut2.SendMessage("AnimStart");
		SlowMoFunc3();
	}
	public void OdpTut3()
	{
		tut3.SetActive(true);
		tut3.SendMessage("AnimStart");
		SlowMoFunc3();
	}
	public void OdpTut4()
	{
		tut4.SetActive(true);
		tut4.SendMessage("AnimStart");
		SlowMoFunc3();
	}

/*---------------------------------ACHIVMENTS-----------------------------*/
	public Achiv AchivSkryp;
	public GameObject AchivObj;
	public bool PolicTrzy = false;
	public bool PolicPiec = false;
	public int ilosExcJump = 0;
	public bool CasClear = false;
	public bool CasinoFast = false;
	public bool CasinoLong = false;
	public int TimeS = 0;
	public int ZdobKasyno = 0;
	public bool HalkSzal = false;
	public static int TvKount = 0;
	public bool WKostceWann = false;

	/// <summary>
	/// Checked every 0.3 s by SprawdzajDestrukcje during Podstrona 4. Each branch marks
	/// AchivMent[i] true before sending AchivPlay with i, so each achievement plays once. While
	/// AchivSkryp.wykonuje is true none fires, and the check simply repeats on a later tick. The
	/// ZdobKasyno branches use ==, so each needs a tick that sees exactly 5, 10 or 15.
	/// </summary>
	public void Obsuga_Achiv(){
		if (PolicTrzy && AchivSkryp.AchivMent[0]==false && AchivSkryp.wykonuje == false) {
			AchivSkryp.AchivMent[0] = true;
			AchivObj.SendMessage("AchivPlay",0);
		}
		if (PolicPiec && AchivSkryp.AchivMent[1]==false && AchivSkryp.wykonuje == false) {
			AchivSkryp.AchivMent[1] = true;
			AchivObj.SendMessage("AchivPlay",1);
		}
		if (EcxNal>=3 && AchivSkryp.AchivMent[2]==false && AchivSkryp.wykonuje == false) {
			AchivSkryp.AchivMent[2] = true;
			AchivObj.SendMessage("AchivPlay",2);
		}
		if (CasClear && AchivSkryp.AchivMent[3]==false && AchivSkryp.wykonuje == false) {
			AchivSkryp.AchivMent[3] = true;
			AchivObj.SendMessage("AchivPlay",3);
		}
		if (CasinoFast && AchivSkryp.AchivMent[4]==false && AchivSkryp.wykonuje == false) {
			AchivSkryp.AchivMent[4] = true;
			AchivObj.SendMessage("AchivPlay",4);
		}
		if (CasinoLong && AchivSkryp.AchivMent[5]==false && AchivSkryp.wykonuje == false) {
			AchivSkryp.AchivMent[5] = true;
			AchivObj.SendMessage("AchivPlay",5);
		}
		// Needs numerPietra to be exactly 49 while TimeS, the per-run seconds counter from
		// NaliCzas, is at most 60.
		if (numerPietra+1==50 && TimeS<=60 && AchivSkryp.AchivMent[6]==false && AchivSkryp.wykonuje == false) {
			AchivSkryp.AchivMent[6] = true;
			AchivObj.SendMessage("AchivPlay",6);
		}
		if (numerPietra+1>=500 && AchivSkryp.AchivMent[7]==false && AchivSkryp.wykonuje == false) {
			AchivSkryp.AchivMent[7] = true;
			AchivObj.SendMessage("AchivPlay",7);
		}
		if (ZdobKasyno==5 && AchivSkryp.AchivMent[8]==false && AchivSkryp.wykonuje == false) {
			AchivSkryp.AchivMent[8] = true;
			AchivObj.SendMessage("AchivPlay",8);
		}
		if (ZdobKasyno==10 && AchivSkryp.AchivMent[9]==false && AchivSkryp.wykonuje == false) {
			AchivSkryp.AchivMent[9] = true;
			AchivObj.SendMessage("AchivPlay",9);
		}
		if (ZdobKasyno==15 && AchivSkryp.AchivMent[10]==false && AchivSkryp.wykonuje == false) {
			AchivSkryp.AchivMent[10] = true;
			AchivObj.SendMessage("AchivPlay",10);
		}
		if (HalkSzal && AchivSkryp.AchivMent[11]==false && AchivSkryp.wykonuje == false) {
			AchivSkryp.AchivMent[11] = true;
			AchivObj.SendMessage("AchivPlay",11);
		}
		if (TvKount>=10 && AchivSkryp.AchivMent[12]==false && AchivSkryp.wykonuje == false) {
			AchivSkryp.AchivMent[12] = true;
			AchivObj.SendMessage("AchivPlay",12);
		}
		if (WKostceWann && AchivSkryp.AchivMent[13]==false && AchivSkryp.wykonuje == false) {
			AchivSkryp.AchivMent[13] = true;
			AchivObj.SendMessage("AchivPlay",13);
		}
	}

	public float numerPietra;
	public bool losuj = true;
	
	/// <summary>
	/// Integer Random.Range(0,8) yields 0 to 7. The loop rejects the three most recent picks and
	/// pomijany, which is 7 below floor 50 and 100 (excluding nothing) from floor 50 on. At most
	/// four of eight values are rejected, so a pick always remains. The history then shifts by one
	/// and the pick gets its run length.
	/// </summary>
	public void LosojWnetrzePoziom()
	{
		if (losuj)
		{
			int pomijany;
			if (numerPietra<50) pomijany=7;
			else pomijany=100;
			while (true) {
				WnetrzaId = Random.Range(0,8);	
				if (WnetrzaId != WylosWnetrzIdOld1 && WnetrzaId != WylosWnetrzIdOld2 && WnetrzaId != WylosWnetrzIdOld3 && WnetrzaId != pomijany) {
					break;
				}
			}
			WylosWnetrzIdOld1 = WylosWnetrzIdOld2;
			WylosWnetrzIdOld2 = WylosWnetrzIdOld3;
			WylosWnetrzIdOld3 = WnetrzaId;
			IloscWylosowanychPoziomowWnetrz(WnetrzaId);
		}
	}
	
	/// <summary>
	/// Sets how many consecutive floors keep this interior. SpamDomZestaw1 subtracts one per floor
	/// and rerolls when the count reaches 0 or less. Integer Random.Range excludes its upper bound,
	/// so (2,10) gives 2 to 9 and (1,2) always 1; (1,1) returns 1. Example: id 2 on floor 150 gives
	/// 1 to 4.
	/// </summary>
	public void IloscWylosowanychPoziomowWnetrz(int WnetrzaIdTemp)
	{
		if (WnetrzaIdTemp == 0)		IloscPozWnetrz = Random.Range(2,10);
		else if (WnetrzaIdTemp == 1) IloscPozWnetrz = 1;
		else if (WnetrzaIdTemp == 2){
			if (numerPietra<30)		IloscPozWnetrz = Random.Range(1,1);
			else if (numerPietra>=30 && numerPietra<100)		IloscPozWnetrz = Random.Range(1,3);
			else if (numerPietra>=100 && numerPietra<300)		IloscPozWnetrz = Random.Range(1,5);
			else if (numerPietra>=300)							IloscPozWnetrz = Random.Range(1,6);
		}
		else if (WnetrzaIdTemp == 3) IloscPozWnetrz = Random.Range(1,2);
		else if (WnetrzaIdTemp == 4) IloscPozWnetrz = Random.Range(1,6);
		else if (WnetrzaIdTemp == 5) IloscPozWnetrz = 1;
		else if (WnetrzaIdTemp == 6) IloscPozWnetrz = Random.Range(1,2);
		else if (WnetrzaIdTemp == 7){
			if (numerPietra<80)							IloscPozWnetrz = 1;
			else if (numerPietra>=80 && numerPietra<200)		IloscPozWnetrz = Random.Range(1,4);
			else if (numerPietra>=200)					IloscPozWnetrz = Random.Range(1,5);
		}
		else if (WnetrzaIdTemp == 8) IloscPozWnetrz = 1;
		
		// Cleared so LosojWnetrzePoziom does nothing until SpamDomZestaw1 sets losuj again after
		// the run length is used up.
		losuj = false;
	}
	
	
	
	

	public int WnetrzaId = 0;
	public float IloscPozWnetrz;
	/// <summary>
	/// These hold the last three interior picks. -1 means no pick yet, so nothing is excluded at
	/// first.
	/// </summary>
	public int WylosWnetrzIdOld1 = -1;
	public int WylosWnetrzIdOld2 = -1;
	public int WylosWnetrzIdOld3 = -1;
	public GameObject Serce;
/*---------------------------------Static-----------------------------*/
	public static int BExcelId;
	public static int EcxNal;
	



/*--------------------------------- Niszczenie -----------------------------*/
	public int destrScore = 0;
	/// <summary>
	/// destrScore counts debris spawns from SpamujSkraw. destrScoreOld is its value at the previous
	/// 0.3 s tick, and destructBonus sums the growth over a streak of ticks in which it kept
	/// rising.
	/// </summary>
	public int destrScoreOld = 0;
	public bool destNaliczaj = false;
	public bool destSprawdzaj = false;
	public int destructBonus = 0;
	public GameObject MegaBouns;
	public GameObject NiceBouns;
/*---------------------------------Static-----------------------------*/
	public static int hitBonusId=0;
	/// <summary>
	/// Kept only while it changes between 0.3 s ticks: SprawdzajDestrukcje zeroes it and
	/// hiyPolicOld when a tick finds it unchanged.
	/// </summary>
	public static int hiyPolic=0;
	public int hiyPolicOld = 0;
	public int hitPolicCombo = 0;
	public int czapPolicId = 0;
	public static bool TeczaOn = false;
	public static bool PaczekOn = false;
/*--------------------------------- GUI  -----------------------------------*/
	public float Life;
	public float pietro;
	public float RakietaPietro = 0;
	public UILabel MoneyinGame;
	public ObslMenu ObslMenuS;
	public GameObject GraKont;
/*---------------------------------Static-----------------------------*/
	public static bool intro;

/*---------------------------------PLAYER-----------------------------*/
	public GameObject Player;
	public Transform spawner;
	public Transform PlayerInG;
	public GameObject PlayerWgrze;
	public GameObject[] kosci;
/*---------------------------------Static-----------------------------*/
	public static Vector3 SpamPoz;
	/// <summary>
	/// Update clears zabity and starts Zabity. Pzabity is set true by Zabity and false by
	/// Resetowanie.
	/// </summary>
	public static bool zabity;
	public static bool Pzabity;
/*---------------------------------OBIEKTY-----------------------------*/
	public GameObject Empty;
	public GameObject Duszek;
/*---------------------------------KAMERA-----------------------------*/
	public SmoothFollow KamSkr;
	public GameObject KamGO;
	public Transform kamHolder;
	public Vector3 pozKamery;
	public bool pomocReset = true;
/*---------------------------------Static-----------------------------*/
	static public bool Reset;
/*---------------------------------SKRIPT-----------------------------*/
	public TouchNew touch;
/*---------------------------------SKRAWKI-----------------------------*/  
	public Transform Skrawki;
	public ParticleSystem SkrawkiP;
	public bool partPlay = false;
	public GameObject[] klocki;
	public GameObject[] skrawki;
	public float liczbaSkraw = 0;
	public float wysr = 0;
/*---------------------------------Static-----------------------------*/
	public static bool spamSkrawki = false;
	public static Vector3 pozSkr;
	public static bool Dopalacz;
/*---------------------------------AUDIO-----------------------------*/
	public AudioClip sound1Chrup;
	public AudioClip sound2Chrup;
	public AudioClip sound3Chrup;
	public AudioClip saundMoney;
	public AudioClip saundplup;
	public AudioClip saundSejfBoom;
	public AudioClip ExploSound;
	public AudioClip Spamowanie;
	public AudioClip sound1Pac;
/*---------------------------------Ass----------------------------*/
	public static GameObject Asource1;
	public static GameObject Asource2;
	public static GameObject Asource3;
	public static GameObject Asource4;
	public static GameObject AsourceB;
	public GameObject AsourceM;

	public float ChrupId = 0;
/*---------------------------------Static-----------------------------*/
	public static bool SChrup;
	public static bool MoneySound;
	

	

/*---------------------------------Static-----------------------------*/
	public static float spundPichC = 1;
	public static float MonKolSiz = 0.35f;

	
	/// <summary>
	/// Order matters here. The store arrays must be loaded before Glowy reads WybranySPlayerObj,
	/// and the debris pool must be found before it is counted and deactivated. On first run each
	/// missing array is created with 45 false slots and saved, so the loads that follow return
	/// arrays.
	/// </summary>
	public void Awake(){
		var ten = true;
		Asource1 = GameObject.Find("ASource1");
		Asource2 = GameObject.Find("ASource2");
		Asource3 = GameObject.Find("ASource3");
		Asource4 = GameObject.Find("ASource4");
		AsourceB = GameObject.Find("ASource5_bonusy");
		TotalCoins = Load.LoadFloat("TotalCoins");
		YourLevel = (int)Load.LoadFloat("YourLevel");
		
		tut1Byl = Load.LoadInt("tut1Byl");
		tut4Byl = Load.LoadInt("tut4Byl");
		tut3Byl = Load.LoadInt("tut3Byl");
		
		if (Load.LoadBoolArray("StorePlayerObj")==null) {
			// A fresh array is all false; saving it makes the load below non-null.
			StorePlayerObj = new bool[45];
			Save.SaveBoolArray("StorePlayerObj",StorePlayerObj);
			print("nicNieByloZapisane");
		}
		if (Load.LoadBoolArray("WybranySPlayerObj")==null) {
			WybranySPlayerObj = new bool[45];
			Save.SaveBoolArray("WybranySPlayerObj",WybranySPlayerObj);
		}
		StorePlayerObj = Load.LoadBoolArray("StorePlayerObj");
		WybranySPlayerObj = Load.LoadBoolArray("WybranySPlayerObj");
		if (AndroidWer==ten) TotalAndroidCoins = Load.LoadFloat("TotalAndroidCoins");

		klocki = GameObject.FindGameObjectsWithTag("Sciana");
		skrawki = GameObject.FindGameObjectsWithTag("Fizyka");
		money = GameObject.FindGameObjectsWithTag("Money");

		liczbaSkraw = skrawki.Length;

		// Only allocated here; Start fills it with each segment's RoomController.
		DomyZestaw1S = new RoomController[DomyZestaw1.Length];
		// The deactivated debris forms the pool that SpamujSkraw reactivates.
		for (var z=0; z<=skrawki.Length-1;z++) skrawki[z].SetActive(false);
		
		Glowy();
	}
	
	 
	/// <summary>
	/// Caches the camera holder and spawner positions that Resetowanie reuses. Then it caches each
	/// segment's RoomController, disables every pooled floor segment and starts the two timer
	/// chains.
	/// </summary>
	public void Start(){

		Application.targetFrameRate = 60;
		this.kosci[0].SetActive(false);
		this.kosci[1].SetActive(false);
		this.kosci[2].SetActive(false);
		
		pozKamery =  kamHolder.position;
		SpamPoz =  spawner.position;
		
		
		for (var i=0; i<=DomyZestaw1.Length-1; i++)
		{
			DomyZestaw1S[i] = (RoomController)DomyZestaw1[i].GetComponent(typeof(RoomController));
			DomyZestaw1[i].SetActiveRecursively(false);
		}
		
		StartCoroutine(SprawdzajDestrukcje());
		StartCoroutine(NaliCzas());
	}
	
	/// <summary>
	/// Each run waits one scaled second, so counting stops while Time.timeScale is 0, and adds to
	/// TimeS only in Podstrona 4. It then starts a fresh copy of itself through Przekazzz1 and
	/// Przekazzz2, keeping one chain running.
	/// </summary>
	public IEnumerator NaliCzas(){
		yield return new WaitForSeconds(1);
		if (Podstrona==4) TimeS += 1;
		Przekazzz1();
	}
	public void Przekazzz1(){
		Przekazzz2 ();
	}
	public void Przekazzz2(){
		StartCoroutine(NaliCzas());
	}

	/// <summary>
	/// Uses the same self-restart pattern every 0.3 scaled seconds. A streak lasts while destrScore
	/// grows between ticks. The first tick with no growth ends it, showing MegaBouns above 30 or
	/// NiceBouns from 21 to 25, and zeroes destructBonus. Example: destrScore 0, 10, 25, 25 at
	/// successive ticks gives destructBonus 10, then 25, then NiceBouns.
	/// </summary>
	public IEnumerator SprawdzajDestrukcje(){
		yield return new WaitForSeconds(0.3f);
		if (Podstrona==4) {
			Obsuga_Achiv();
			// After this reset both values are 0, so the next test is false; only a changed value
			// is copied.
			if (hiyPolic==hiyPolicOld) {
				hiyPolic=0;
				hiyPolicOld=0;
			}
			if (hiyPolic!=hiyPolicOld) hiyPolicOld = hiyPolic;
			if (destrScore==destrScoreOld) {
				if (destructBonus>30 && MegaBouns.activeSelf==false) {
					MegaBouns.SetActive(true);
					MegaBouns.SendMessage("D",Boom3Poz);
				}
				if (destructBonus>20 && destructBonus<26 && NiceBouns.activeSelf==false && destSprawdzaj==true) {
					NiceBouns.SetActive(true);
					NiceBouns.SendMessage("D",Boom3Poz);
				}
				destructBonus = 0;
				destNaliczaj = false;
				destSprawdzaj = false;
			}
			
			if (destrScore!=destrScoreOld) {
				if (destNaliczaj==false) destNaliczaj = true;
				if (destSprawdzaj==false && destNaliczaj==true) destSprawdzaj = true;
				// Tested before this tick's growth is added, so MegaBouns can appear mid-streak
				// once an earlier tick pushed the sum past 26.
				if (destructBonus>26 && MegaBouns.activeSelf==false) {
					MegaBouns.SetActive(true);
					MegaBouns.SendMessage("D",Boom3Poz);
				}
				destructBonus = destructBonus+destrScore-destrScoreOld;
				destrScoreOld = destrScore;
			}
		}
		
		Przekaz1();
	}
	public void Przekaz1(){
		Przekaz2 ();
	}
	public void Przekaz2(){
		StartCoroutine(SprawdzajDestrukcje());
	}
	
	/*--------------------------------- Głowy -----------------------------*/
	public void Glowy()
	{
		// If none of slots 1 to 5 is chosen, slot 1 is chosen and owned and both arrays are saved.
		// Exactly one Glowa flag is then set, from the first chosen slot in order 1 to 5, so the
		// lowest slot wins if several are true.
		var ten = true;
		if (WybranySPlayerObj[1]==false && WybranySPlayerObj[2]==false && WybranySPlayerObj[3]==false && WybranySPlayerObj[4]==false && WybranySPlayerObj[5]==false) {
			WybranySPlayerObj[1] = true;
			StorePlayerObj[1] = true;
			Save.SaveBoolArray("WybranySPlayerObj",WybranySPlayerObj);
			Save.SaveBoolArray("StorePlayerObj",StorePlayerObj);
		}
		
		if (WybranySPlayerObj[1]==ten) {
			Glowa_Standard = true;
			Glowa_Afro = false;
			Glowa_Punk = false;
			Glowa_Zajac = false;
			Glowa_Kot = false;
		} else if(WybranySPlayerObj[2]==ten) {
			Glowa_Standard = false;
			Glowa_Afro = true;
			Glowa_Punk = false;
			Glowa_Zajac = false;
			Glowa_Kot = false;
		} else if(WybranySPlayerObj[3]==ten) {
			Glowa_Standard = false;
			Glowa_Afro = false;
			Glowa_Punk = true;
			Glowa_Zajac = false;
			Glowa_Kot = false;
		} else if(WybranySPlayerObj[4]==ten) {
			Glowa_Standard = false;
			Glowa_Afro = false;
			Glowa_Punk = false;
			Glowa_Zajac = true;
			Glowa_Kot = false;
		} else if(WybranySPlayerObj[5]==ten) {
			Glowa_Standard = false;
			Glowa_Afro = false;
			Glowa_Punk = false;
			Glowa_Zajac = false;
			Glowa_Kot = true;
		}
	}
	
	public bool Glowa_Standard;
	public bool Glowa_Afro;
	public bool Glowa_Punk;
	public bool Glowa_Zajac;
	public bool Glowa_Kot;
	
	
	
    /*--------------------------------- Particles -----------------------------*/
	public IEnumerator OcsPartikli(){
		// Update starts this every frame, but it does nothing unless partPlay is set; then the
		// debris particles play for 0.1 scaled seconds and stop.
		if (partPlay) {
			partPlay = false;
			SkrawkiP.Play();
			yield return new WaitForSeconds(0.1f);
			SkrawkiP.Stop();
		}
	}
	

	
	
	
	
	
	
	
	
	
	
	
	
/*---------------------------------Static-----------------------------*/
	public static bool Pauza;
	public bool wPauzie = false;
	public int Podstrona;
	/// <summary>
	/// 200 matches none of the handled pages, so the first PodstronyObsl call acts on whatever
	/// Podstrona holds.
	/// </summary>
	private int OdplonaStrona = 200;
	public GameObject CamGlob;
	
	/// <summary>
	/// Runs every frame but acts only when Podstrona differs from the last handled page stored in
	/// OdplonaStrona. Page 4 raises Reset and clears pomocReset, which lets the next Resetowanie
	/// call rebuild the level. Page 5 removes the player, restores normal time and unpauses.
	/// </summary>
	public void PodstronyObsl()
	{
		if (Podstrona != OdplonaStrona)
		{
			if (Podstrona == 0) 	
			{
				GraKont.SetActive(false);
				OdplonaStrona = 0; if (PlayerWgrze!=null) Destroy(PlayerWgrze);
			}
			if (Podstrona == 4) 	
			{
				if (GraKont.activeSelf==false) GraKont.SetActive(true);
				KamSkr.enabled = true;
				OdplonaStrona = 4;
				CamGlob.SendMessage("StartPocz");
				if (PlayerWgrze!=null) Destroy(PlayerWgrze);
				intro = false;
				Reset = true;
				pomocReset = false;
				intro = false;
			}
			if (Podstrona == 5) 	
			{
				if (PlayerWgrze!=null) {
					Destroy(PlayerWgrze);
					KamSkr.enabled = false;
				}
				Time.timeScale = 1;
				Pauza = false;
				OdplonaStrona = 5;
				ObslMenuS.GlMenuNr = 5;
			}
		}
	}

	/// <summary>
	/// wPauzie remembers the applied state, so each change of Pauza is applied once. Resuming sets
	/// Time.timeScale straight to 1, not back to any slow-motion value it had before.
	/// </summary>
	public void PuazaObsl()
{
	if (Pauza && wPauzie == false) 
	{
		wPauzie = true;
		WSlowMo = true;
		Time.timeScale = 0;
		AsourceM.audio.Pause();
	}
	if (Pauza == false && wPauzie) 
	{
		wPauzie = false;
		Time.timeScale = 1;
		WSlowMo = false;
		AsourceM.audio.Play();
	}
	}
	
	/// <summary>
	/// Zeroing KasaMn after adding makes each purchase count once, and the total is saved right
	/// away.
	/// </summary>
	public void DdawanieKupionejKasy()
	{
		if (StoreAppSkryp.KasaMn>0)
		{
			TotalCoins += StoreAppSkryp.KasaMn;
			StoreAppSkryp.KasaMn = 0;
			Save.SaveFloat("TotalCoins",TotalCoins);
		}
	}
	
	public void LebeleRozne()
	{
		MoneyinGame.text = End.CollectedCoins.ToString();
	}
	
	
    /*--------------------------------- APDEJT -----------------------------*/
	
	
	public float odlG;
	public float odlGPow = 4.4f;
	public GameObject[] DomyZestaw1;
	public RoomController[] DomyZestaw1S;
	public int[] Dom_Old1;
	public int[] Dom_Old2;
	public int[] Dom_Old3;
	public int[] Dom_Old4;
	public int[] Dom_Old5;
	public int[] Dom_Old6;
	public float PozYKoniec = 0.2f;
	
	public Vector3 heliPozPocz;
	public GameObject heliS;
	public helikopter HelikopSkr;
	private float PozYGlobal = 0.2f;

	public GameObject DomPierwszy;
	public GameObject[] Domy;
	public int[] idKolejDomy;
	public int idDom;
	public float odliczanieTrzec;
	public GameObject StaryDom;
	public GameObject NowyDom;
	public float NrSegment;
	public float NrSegmentOld;
	public GameObject[] Dom0Dzieci;
	public float idDom0 = -1;
	public GameObject[] Dom1Dzieci;
	public float idDom1 = -1;
	public GameObject[] Dom2Dzieci;
	public float idDom2 = -1;
	public Transform[] Dom0Pietra;
	public Transform[] Dom1Pietra;
	public Transform[] Dom2Pietra;
	public GameObject[] Enemy1;
	public float EnemyOdli = -1;
	public float[,] enemyTab = new float[20,4];
	public bool Kasyno;
	public UILabel labMetry;
	public GameObject[] money;
	public float monKontId = -1;
	public float monIdSound;

	public bool SlowMo;
	public bool SlowMoOut;
	public bool SlowMo2;
	public static bool SlowMoOut2;
	
	    
	/// <summary>
	/// Each request flag is cleared before its handler runs, so a flag set several times before one
	/// frame is handled once. OcsPartikli and Resetowanie are started every frame and return at
	/// once unless their own conditions hold.
	/// </summary>
	public void Update()
	{
		if (Music==false) AsourceM.audio.volume = 0; 
		else AsourceM.audio.volume = 0.65f;
		if (Sound==false) AudioListener.volume = 0; 
		else AudioListener.volume = 1;
		
		DdawanieKupionejKasy();
		LebeleRozne();
		PuazaObsl();
		PodstronyObsl();

		StartCoroutine(OcsPartikli());
		
		// PozYKoniec is the y where the next segment goes and falls with each new one. odlG is how
		// far PozYou.y sits above it, and Endless spawns while it is below odlGPow.
		odlG = PozYou.y - PozYKoniec;
		
		if (PozYou.y<0){
			labMetry.text = pietro.ToString();
		}else labMetry.text = "0";
		
		
		// Death runs as a coroutine so the two-second wait before respawn or game end does not
		// block Update.
		if (zabity) {
			zabity = false;
			StartCoroutine(Zabity());
		}
		
		if (spamSkrawki) 
		{ 
			// Cleared before the Dopalacz test, so while Dopalacz is true the request is dropped,
			// not kept for later.
			spamSkrawki = false; 
			if (Dopalacz==false) SpamujSkraw(); 
		}
		Endless();

		if (SChrup)
		{
			SChrup = false; 
			SoundChrupp();
		}
		
		if (MoneySound)
		{
			MoneySound = false; 
			PlayMoneySound();
		}
		
		if (monKontF)
		{
			monKontF = false;
			SejfJebut();
		}

		if (soundPlup)
		{
			soundPlup = false;
			SoundPlupF();
		}
		
		if (monKont3F)
		{
			monKont3F = false;
			Mon3();
		}

		if (Boom3)
		{
			Boom3 = false;
			ExploBoom3();
		}
		
		StartCoroutine(Resetowanie());

		
		if (SlowMo)
		{
			SlowMo = false;
			SlowMoFunc();
		}
		if (SlowMo2)
		{
			SlowMo2 = false;
			SlowMoFunc2();
		}
		if (SlowMoOut2)
		{
			SlowMoOut2 = false;
			SlowMoOutFunc2();
		}
		if (SlowMoOut)
		{
			SlowMoOut = false;
			SlowMoOutFunc();
		}
		
		// magPomocniczy makes MonKolSiz change only when MamMagnez flips: 1 while it is set, 0.35
		// otherwise.
		if (MamMagnez && magPomocniczy==false) 
		{
			magPomocniczy = true; 
			MonKolSiz = 1;
		}
		if (MamMagnez == false && magPomocniczy) 
		{ 
			magPomocniczy = false; 
			MonKolSiz = 0.35f;
		}
		
	}

	
	
	
	
	/// <summary>
	/// Ramps Time.timeScale from 1 to 0.08 over one real second. ignoretimescale keeps the tween
	/// moving while time slows, and tween1 receives each value.
	/// </summary>
	public void SlowMoFunc()
	{
		WSlowMo = true;
		iTween.ValueTo (this.gameObject, new Hashtable{
			{"from",1f},
			{"to",0.08f},
			{"time",1},
			{"ignoretimescale",true},
			{"onupdate","tween1"},
			{"easetype","linear"}
		});   
	}
	/// <summary>
	/// A faster, deeper ramp: 1 to 0.05 over 0.4 real seconds.
	/// </summary>
	public void SlowMoFunc2()
	{
		WSlowMo = true;
		iTween.ValueTo (this.gameObject, new Hashtable{
			{"from",1.0f},
			{"to",0.05f},
			{"time",0.4f},
			{"ignoretimescale",true},
			{"onupdate","tween1"},
			{"easetype","linear"}
		});   
	}
	
	
	public void SlowMoFunc3()
	{
		WSlowMo = true;
		iTween.ValueTo (this.gameObject, new Hashtable{
			{"from",1f},
			{"to",0},
			{"time",0.4f},
			{"ignoretimescale",true},
			{"onupdate","tween1"},
			{"easetype","linear"}
		});   
	}
	
	/// <summary>
	/// Scales the fixed physics step along with time so physics keeps stepping at the same
	/// real-time rate; for example, 0.08 gives 0.02 × 0.08 = 0.0016.
	/// </summary>
	public void tween1(float i)
	{
		Time.timeScale = i;
		Time.fixedDeltaTime = i * 0.02f; 
	}   
	/// <summary>
	/// Ramps back from 0.08 to 1 over one real second and sends nakoniecSlowmotion to this object
	/// on completion. WSlowMo is cleared at once, before the ramp ends. SlowMoOutFunc2 and
	/// SlowMoOutFunc3 do the same, starting from 0.05 and from 0.
	/// </summary>
	public void SlowMoOutFunc()
	{
		iTween.ValueTo (this.gameObject, new Hashtable{
			{"from",0.08f},
			{"to",1f},
			{"time",1},
			{"ignoretimescale",true},
			{"onupdate","tween2"},
			{"easetype","linear"},
			{"oncomplete","nakoniecSlowmotion"}
		}); 
		WSlowMo = false;
	}
	
	public void SlowMoOutFunc2()
	{
		iTween.ValueTo (this.gameObject, new Hashtable{
			{"from",0.05f},
			{"to",1f},
			{"time",1},
			{"ignoretimescale",true},
			{"onupdate","tween2"},
			{"easetype","linear"},
			{"oncomplete","nakoniecSlowmotion"}
		}); 
		WSlowMo = false;
	}
	
	public void SlowMoOutFunc3()
	{
		iTween.ValueTo (this.gameObject, new Hashtable{
			{"from",0},
			{"to",1f},
			{"time",1},
			{"ignoretimescale",true},
			{"onupdate","tween2"},
			{"easetype","linear"},
			{"oncomplete","nakoniecSlowmotion"}
		}); 
		WSlowMo = false;
	}
	
	
	
	public void tween2(float i)
	{
		Time.timeScale = i;
		Time.fixedDeltaTime = i * 0.02f; 
	}   
	

	
	/// <summary>
	/// Four pooled explosions are reused in turn: IDBoom3 goes 1, 2, 3, 0 from its starting 0, so
	/// the oldest is restarted when all are in use. wielSpr2 gets three times the requested size,
	/// the sound gets a random pitch from 0.89 to 1.13, and the camera is shaken.
	/// </summary>
	public void ExploBoom3() 
	{
		if (IDBoom3<3) IDBoom3+=1;
		else IDBoom3=0;
		Boom3Obj[(int)IDBoom3].transform.position = Boom3Poz;
		Boom3Obj[(int)IDBoom3].SetActive(true);
		Boom3Skr[(int)IDBoom3].wielkosc = Boom3size;
		Boom3Skr[(int)IDBoom3].wielSpr2 = Boom3size*3;
		Boom3Skr[(int)IDBoom3].start = true;
		Boom3Skr[(int)IDBoom3].Blok = false;
		Asource4.audio.clip = ExploSound;
		Asource4.audio.pitch = Random.Range(0.89f,1.13f);
		Asource4.audio.Play();
		kontKam.SendMessage("Shake1");
	}
	
	public static float IDMMonKont3;
	public static bool monKont3F;
	/// <summary>
	/// Cycles IDMMonKont3 through 0, 1 and 2.
	/// </summary>
	public void Mon3()
	{
		if (IDMMonKont3<2) IDMMonKont3 +=1;
		else IDMMonKont3 = 0;
	}
	
	
	
	/// <summary>
	/// monKontId starts at -1, so the first call uses monKont[0] and later calls cycle 1, 2, 0 over
	/// three reused objects.
	/// </summary>
	public void SejfJebut()
	{
		if (monKontId<2) monKontId +=1;
		else monKontId = 0;
		monKont[(int)monKontId].SendMessage("Rozbij",SejfPoz);
		Asource4.audio.clip = saundSejfBoom;
		Asource4.audio.pitch = Random.Range(0.89f,1.13f);
		Asource4.audio.Play();
	}
	
	public void SoundPlupF()
	{
				Asource1.audio.clip = saundplup;
				Asource1.audio.pitch = Random.Range(0.89f,1.13f);
				Asource1.audio.Play();
	}
	
	
	/// <summary>
	/// Pitch rises by 0.005 per call and, once at least 1.4, drops back to 0.7, so rapid pickups
	/// climb in pitch. Calls alternate between Asource1 and Asource2 via monIdSound, so a new coin
	/// sound does not replace the clip on the source used just before.
	/// </summary>
	public void PlayMoneySound()
	{
		if (spundPichC < 1.4f) spundPichC += 0.005f;
		else spundPichC = 0.7f;
		
		if (monIdSound==0)
		{
			monIdSound += 1;
			Asource1.audio.clip = saundMoney;
			Asource1.audio.pitch = spundPichC;
			Asource1.audio.Play();
		}else 
		{
			monIdSound = 0;
			Asource2.audio.clip = saundMoney;
			Asource2.audio.pitch = spundPichC;
			Asource2.audio.Play();
		}
	}
	
	
	
	
	
	/// <summary>
	/// Integer Random.Range(1,3) yields 1 or 2, picking one of two clip and source pairs, each with
	/// pitch from 0.98 to 1.43.
	/// </summary>
	public void SoundChrupp()
	{
		var los = Random.Range(1,3);
		if (los == 1)
		{
				Asource3.audio.clip = sound1Chrup;
				Asource3.audio.pitch = Random.Range(0.98f,1.43f);
				Asource3.audio.Play();
		}else if (los == 2){
				Asource4.audio.clip = sound2Chrup;
				Asource4.audio.pitch = Random.Range(0.98f,1.43f);
				Asource4.audio.Play();
		}
	}
	
/*---------------------------------Static-----------------------------*/
	public static int DomkiZestaw;
/*---------------------------------Vars-----------------------------*/
	public bool StrEndles = false;
	public int idDomOld1 = -1;
	public int idDomOld2 = -1;
	public int idDomOld3 = -1;
	    

	    
	/// <summary>
	/// Adds at most one floor per frame, and only once Resetowanie has set StrEndles.
	/// </summary>
	public void Endless()
	{
		if (StrEndles)
		{
			if (odlG < odlGPow)
			{
				SpamowanieDomu();
			}
		}
	}
	/// <summary>
	/// Dom_Old1 to Dom_Old6 form a six-deep history: element [1] is a pool index and [0] is 1 once
	/// filled. The oldest segment is switched off first. Set 1 draws from indices 1 to 7 and set 2
	/// from 8 to 14, skipping the six recent indices, so at least one candidate is left. Set 3
	/// places index 15 once and returns to set 1. When numerPietra reaches KasynoPiOld outside set
	/// 2, index 16 is placed instead.
	/// </summary>
	public void SpamowanieDomu()
	{
		if (Dom_Old1[0] == 1) StartCoroutine( WylaczenieZestaw1(Dom_Old1[1]));

		var idtemp=0f;
		
		if (numerPietra!=KasynoPiOld || DomkiZestaw==2)
		{
			if (DomkiZestaw==1){
				// Right after Resetowanie the history holds 0 to 5, so the first draw here can
				// only give 6 or 7.
				while (true) {
					idtemp = Random.Range(0,8);	
					if (idtemp != 0 && idtemp != Dom_Old1[1] && idtemp != Dom_Old2[1] && idtemp != Dom_Old3[1] && idtemp != Dom_Old4[1] && idtemp != Dom_Old5[1] && idtemp != Dom_Old6[1]) {
						break;
					}
				}
			} else if (DomkiZestaw==2) { 
				while (true) {
					idtemp = Random.Range(8,15);	
					if (idtemp != 0 &&  idtemp != Dom_Old1[1] && idtemp != Dom_Old2[1] && idtemp != Dom_Old3[1] && idtemp != Dom_Old4[1] && idtemp != Dom_Old5[1] && idtemp != Dom_Old6[1]) {
						break;
					}
				}
			} else if (DomkiZestaw==3) 
			{
				idtemp = 15;
				DomkiZestaw=1;
			}
		}else
		{
			// Schedules the next Kasyno floor CoIlePieKasyno (55) floors later. KasynoId cycles 0
			// to 14, and Kasyno tells SpamDomZestaw1 to mark this floor.
			KasynoPiOld = (int)(numerPietra+CoIlePieKasyno);
			if (KasynoId<=13) KasynoId++;
			else KasynoId = 0;
			idtemp = 16;
			Kasyno = true;
		}

		// If the scheduled floor was passed by more than four floors, for example while set 2 ran,
		// it is moved 55 floors ahead of the current one.
		if (numerPietra-4>KasynoPiOld)KasynoPiOld = (int)(numerPietra+CoIlePieKasyno);
		
		
		// Shifts the history; the index dropped here is the one switched off above.
		Dom_Old1[1] = Dom_Old2[1];
		Dom_Old2[1] = Dom_Old3[1];
		Dom_Old3[1] = Dom_Old4[1];
		Dom_Old4[1] = Dom_Old5[1];
		Dom_Old5[1] = Dom_Old6[1];
		Dom_Old6[1] = (int)idtemp;
				
		SpamDomZestaw1((int)idtemp);

		StrEndles = true;
	}
	

	/// <summary>
	/// Each call counts one destruction in End.DestructScore and destrScore. It then reactivates
	/// two debris pieces at pozSkr's x and y, keeping their z and zeroing velocity. wysr is
	/// advanced before use, and a step past the end resets it to 0 without activating anything.
	/// Example with liczbaSkraw 4: calls activate 1 and 2, then 3 and reset, then 1 and 2.
	/// </summary>
	public void SpamujSkraw(){
		End.DestructScore += 1; 
		destrScore +=1; 
		// SChrup is checked later in the same Update that called this, so the crunch plays in the
		// frame the debris appears.
		SChrup = true;
		wysr +=1;
		
		if (wysr<=liczbaSkraw-1) 
		{
			skrawki[(int)wysr].SetActive(true);
			skrawki[(int)wysr].transform.position = new Vector3(pozSkr.x, skrawki[(int)wysr].transform.position.y, skrawki[(int)wysr].transform.position.z);  
			skrawki[(int)wysr].transform.position = new Vector3(skrawki[(int)wysr].transform.position.x , pozSkr.y, skrawki[(int)wysr].transform.position.z);  
			skrawki[(int)wysr].rigidbody.velocity = Vector3.zero;
		}else wysr = 0;
		
		wysr +=1;
		if (wysr<=liczbaSkraw-1)  
		{
			skrawki[(int)wysr].SetActive(true);
			skrawki[(int)wysr].transform.position = new Vector3(pozSkr.x, skrawki[(int)wysr].transform.position.y, skrawki[(int)wysr].transform.position.z);  
			skrawki[(int)wysr].transform.position = new Vector3(skrawki[(int)wysr].transform.position.x , pozSkr.y, skrawki[(int)wysr].transform.position.z);  
			skrawki[(int)wysr].rigidbody.velocity = Vector3.zero;
		}else wysr = 0;
	}

/*---------------------------------manadzer-----------------------------*/
	
	public IEnumerator WylaczenieZestaw1(int x){
		// wylacz is set first; the segment is deactivated 0.1 scaled seconds later.
		DomyZestaw1S[x].wylacz = true;
		yield return new WaitForSeconds(0.1f);
		DomyZestaw1[x].SetActive(false);
	}
	
	
	/// <summary>
	/// Places pool segment x at PozYKoniec and decides its contents. pomoc records that a special
	/// content is already set. Specials are the floor before the Kasyno floor, the Kasyno floor,
	/// Rekord when the floor equals EndS.HigfFlrAch above 25, and the rocket floor. A magnet or
	/// Halk floor that collides with one is pushed two floors later. Only a floor with no special
	/// takes the current interior. Tests use numerPietra before the increment below; IdPietro gets
	/// the incremented value.
	/// </summary>
	public void SpamDomZestaw1(int x){
		var ten = true;

		DomyZestaw1S[x].wylacz = false;
		var pomoc = false;
		if (numerPietra==KasynoPiOld-1) {
			pomoc = true;
			DomyZestaw1S[x].PrzedKasyno = true;
		}
		if (Kasyno == ten) 
		{
			pomoc = true;
			DomyZestaw1S[x].Kasyno = true;
			DomyZestaw1S[x].kasynoNr = KasynoId;
		}
		if (EndS.HigfFlrAch>25 && numerPietra == EndS.HigfFlrAch)
		{
			DomyZestaw1S[x].Rekord = true;
			pomoc = true;
		}
		if (numerPietra == PietroRakieta && RakietaNaZawsze == ten)
		{
			// Example: with PietroRakieta at 101, the rocket appears when numerPietra is 101 and
			// is then scheduled for 202.
			PietroRakieta = CzestotliRakiet + numerPietra;
			if (mamRakieteFioletowa == false) DomyZestaw1S[x].RakietaZ = true;
			else DomyZestaw1S[x].RakietaF = true;
			pomoc = true;
		}
		if (numerPietra == OstMagnezPietro && MamMagnezNaZawsze == ten)
		{
			// Example: a magnet due on floor 45, when that floor already holds a rocket, moves to
			// 47.
			if (pomoc == ten) OstMagnezPietro += 2;
			if (pomoc == false) 
			{
				OstMagnezPietro = czestotliwoscMagnezu	+ numerPietra;
				DomyZestaw1S[x].Magnez = true;
			}
			pomoc = true;
		}
		
		if (numerPietra == HalkPietro && HalkNaStale == ten)
		{
			if (pomoc == ten) 	HalkPietro += 2;
			if (pomoc == false) 
			{
				DomyZestaw1S[x].Halk =	true;
				pomoc = true;
				HalkPietro = numerPietra + HalkCzestotliwosc;
			}
		}
		
		// If a scheduled floor fell more than two floors behind, it is rescheduled a full interval
		// ahead of the current floor.
		if (numerPietra-2>PietroRakieta && RakietaNaZawsze == ten) PietroRakieta = CzestotliRakiet + numerPietra;
		if (numerPietra-2>OstMagnezPietro && MamMagnezNaZawsze == ten) OstMagnezPietro = czestotliwoscMagnezu + numerPietra;
		if (numerPietra-2>HalkPietro && HalkNaStale == ten) HalkPietro = numerPietra + HalkCzestotliwosc;
		
		if (DomkiZestaw == 2)
		{
			pomoc = true;
			DomyZestaw1S[x].Kasa = true;
		}
		
		if (pomoc == false)
		{
			// A used-up run length triggers a fresh interior pick and run length for this floor.
			if (IloscPozWnetrz<=0) 
			{
				losuj = true;
				LosojWnetrzePoziom();
			}
			
				   if (WnetrzaId == 0)	DomyZestaw1S[x].Meble = true;
			else if (WnetrzaId == 1)	DomyZestaw1S[x].Wanna = true;
			else if (WnetrzaId == 2)	DomyZestaw1S[x].Policja = true;
			else if (WnetrzaId == 3)	DomyZestaw1S[x].BBabcia = true;
			else if (WnetrzaId == 4)	DomyZestaw1S[x].Kasa = true;
			else if (WnetrzaId == 5)	DomyZestaw1S[x].Lodowka = true;
			else if (WnetrzaId == 6)	DomyZestaw1S[x].Laser = true;
			else if (WnetrzaId == 7)	DomyZestaw1S[x].PolSkrz = true;
		}
		
		// World y is set to PozYKoniec, then local x is zeroed, keeping the other axes.
		DomyZestaw1[x].transform.position = new Vector3(DomyZestaw1[x].transform.position.x, PozYKoniec, DomyZestaw1[x].transform.position.z);
		DomyZestaw1[x].transform.localPosition = new Vector3(0, DomyZestaw1[x].transform.localPosition.y, DomyZestaw1[x].transform.localPosition.z);
		DomyZestaw1[x].SetActiveRecursively(true);
		
		numerPietra += 1;
		DomyZestaw1S[x].IdPietro = (int)numerPietra;
		// The next segment goes directly below this one, so PozYKoniec moves down by this
		// segment's dlugosc.
		PozYKoniec -= DomyZestaw1S[x].dlugosc;
		StrEndles = true;
		DomyZestaw1S[x].resetGlob = true;
		
		if (Kasyno == ten) Kasyno = false;
		
		// Decremented for special floors as well, so they also use up the interior's run.
		IloscPozWnetrz -= 1;
	}
	
	
	public bool mamRakieteFioletowa;
	public bool RakietaNaZawsze = false;
	/// <summary>
	/// Rocket floors come every 101 floors; PietroRakieta holds the next due floor, and Resetowanie
	/// sets it back to this interval.
	/// </summary>
	private float CzestotliRakiet = 101;
	public float PietroRakieta = 101;
	public float RakietaOstPietro = 0;
	public static bool Boom3;
	public static float Boom3size;
	public GameObject[] Boom3Obj;
	public bomba3 [] Boom3Skr;
/*---------------------------------Static-----------------------------*/
	public static bool monKontF;
	public static Vector3 SejfPoz;
	public static float IDMMonKont;
	public static bool soundPlup;
	public static float IDBoom3 = 0;
	public static Vector3 Boom3Poz;
	

	
	public bool MamMagnezNaZawsze = false;
	public static bool MamMagnez = false;
	public bool magPomocniczy = false;
	/// <summary>
	/// When the matching store item is owned, magnet floors repeat every 45 floors and Halk floors
	/// every 55.
	/// </summary>
	public float OstMagnezPietro = 45;
	public float czestotliwoscMagnezu = 45;
	
	
	public GameObject kontKam;
	public GameObject[] monKont;

/*---------------------------------Static-----------------------------*/
	public static bool Maly;
	
	
	public static bool Halk = false;
	public bool HalkNaStale = false;
/*---------------------------------Static-----------------------------*/
	public static bool HalkMagnez;
	
	public float HalkCzestotliwosc = 55;
	public float HalkPietro = 55;

	public bool[] StorePlayerObj;
	public bool[] Obj1ExUnLock;
	public bool[] WybranySPlayerObj;
	public int[] ObjOdbloNaStale;
	public bool DopalaczCzop;
	/// <summary>
	/// Sets the gap between Kasyno floors; Resetowanie sets KasynoPiOld to this, so the first one
	/// comes when numerPietra reaches 55.
	/// </summary>
	private int CoIlePieKasyno = 55;
	public int KasynoPiOld;
	public int KasynoId;
	public static bool wKasynie;
	
	
	
	
	
	
	
	/// <summary>
	/// Slots 11 to 17 are consumables: an owned one is cleared in both arrays and its effect
	/// applied for this run, for example slot 13 adds 5 to Life. Slot 21 sets the magnet flag
	/// either way, while slots 22 to 25 only set their flags and never clear them here. Resetowanie
	/// saves both arrays 0.1 s after calling this, which keeps the consumption.
	/// </summary>
	public void ObsKupionychRzeczy()
	{
		var ten = true;
		if (StorePlayerObj[11]==ten){ WybranySPlayerObj[11] = false; StorePlayerObj[11] = false; Life+=1;}
		if (StorePlayerObj[12]==ten){ WybranySPlayerObj[12] = false; StorePlayerObj[12] = false; Life+=3;}
		if (StorePlayerObj[13]==ten){ WybranySPlayerObj[13] = false; StorePlayerObj[13] = false; Life+=5;}
		if (StorePlayerObj[14]==ten){ WybranySPlayerObj[14] = false; StorePlayerObj[14] = false; this.DopalaczCzop = true;}
		if (StorePlayerObj[15]==ten){ WybranySPlayerObj[15] = false; StorePlayerObj[15] = false; PodwajaczKasy = true;}
		if (StorePlayerObj[16]==ten){ WybranySPlayerObj[16] = false; StorePlayerObj[16] = false; TeczaOn = true;}
		if (StorePlayerObj[17]==ten){ WybranySPlayerObj[17] = false; StorePlayerObj[17] = false; PaczekOn = true;}
		if (StorePlayerObj[21]==ten){				   				 MamMagnezNaZawsze = ten;} 		else {				   				 MamMagnezNaZawsze = false;}
		if (StorePlayerObj[22]==ten){					RakietaNaZawsze = ten;}
		if (StorePlayerObj[23]==ten){					RakietaNaZawsze = ten; mamRakieteFioletowa = ten;}
		if (StorePlayerObj[24]==ten){			HalkNaStale = ten;}
		if (StorePlayerObj[25]==ten){			HalkNaStale = ten; HalkMagnez = true;}
	}
	
	/// <summary>
	/// Update starts this every frame. The body runs once per request because pomocReset is set
	/// true before the first wait, so later frames skip it until the end clears Reset and
	/// pomocReset. Both waits use scaled time, so a reset stalls while Time.timeScale is 0.
	/// </summary>
	public IEnumerator Resetowanie(){
		
		if (Reset && pomocReset!=true) 
		{
			
			pomocReset = true;
			
			if (touch.Player!=null && Podstrona == 4)
			{
				PlayerInG.position = SpamPoz;
				kamHolder.transform.localPosition = new Vector3(kamHolder.transform.localPosition.x, 0, kamHolder.transform.localPosition.z);
			}
			heliS.transform.position = heliPozPocz;
			HelikopSkr.dajFory = false;
			HelikopSkr.strzelam = false;
			HelikopSkr.wylsowane = false;
			// Set to -1 so that the six rebuild calls below, each adding one, leave numerPietra at
			// 5.
			numerPietra = -1;
			for (var i=0; i<=DomyZestaw1.Length-1; i++)
			{
				StartCoroutine(WylaczenieZestaw1(i));
			}
			// The first Kasyno floor is CoIlePieKasyno, and KasynoId starts at a random 0 to 15.
			KasynoPiOld = CoIlePieKasyno;
			KasynoId = Random.Range(0,16);
			wKasynie = false;
			HalkPietro 			= HalkCzestotliwosc;
			OstMagnezPietro 	= czestotliwoscMagnezu;
			   	PietroRakieta 	= CzestotliRakiet;
			odlGPow = 4.4f;
			WSlowMo = false;
			TvKount = 0;
			WKostceWann = false;
			HalkSzal = false;
			TimeS = 0;
			ZdobKasyno = 0;
			CasinoLong = false;
			CasinoFast = false;
			CasClear = false;
			PolicTrzy = false;
			PolicPiec = false;
			Glowy();
			   			Kasyno = false;
			   		HalkMagnez = false;
		   				  Halk = false;
			   			  Maly = false;
			   		  Pzabity = false;
			   			pietro = 0;
			   		   hiyPolic = 0;
			   		DomkiZestaw = 1;
			   		RakietaPietro = 100;
			   		   MamMagnez = false;
		   			  magPomocniczy = false;
   			
			// Must follow the resets above, because it sets rocket, magnet and Halk flags from the
			// store arrays and adds to Life.
			ObsKupionychRzeczy();
			yield return new WaitForSeconds(0.1f);
			Save.SaveBoolArray("WybranySPlayerObj",WybranySPlayerObj);
			Save.SaveBoolArray("StorePlayerObj",StorePlayerObj);
			PozYKoniec = 0.2f;
			// The history is cleared, then filled after each placement so segments 0 to 5 become
			// the first six floors. Each [0] of 1 lets SpamowanieDomu switch off the oldest later.
			Dom_Old1[0] = -1; Dom_Old1[1] = -1;
			Dom_Old2[0] = -1; Dom_Old2[1] = -1;
			Dom_Old3[0] = -1; Dom_Old3[1] = -1;
			Dom_Old4[0] = -1; Dom_Old4[1] = -1;
			Dom_Old5[0] = -1; Dom_Old5[1] = -1;
			Dom_Old6[0] = -1; Dom_Old6[1] = -1;
			SpamDomZestaw1(0);
			Dom_Old1[0] = 1; Dom_Old1[1] = 0;
			SpamDomZestaw1(1);
			Dom_Old2[0] = 1; Dom_Old2[1] = 1;
			SpamDomZestaw1(2);
			Dom_Old3[0] = 1; Dom_Old3[1] = 2;
			SpamDomZestaw1(3);
			Dom_Old4[0] = 1; Dom_Old4[1] = 3;
			SpamDomZestaw1(4);
			Dom_Old5[0] = 1; Dom_Old5[1] = 4;
			SpamDomZestaw1(5);
			Dom_Old6[0] = 1; Dom_Old6[1] = 5;
			// Restoring y 1999 keeps odlG far above odlGPow, and StrEndles false keeps Endless off
			// until the 0.3 s wait ends and StrEndles is set again.
			PozYou = new Vector3(0,1999,0);
			StrEndles = false;
			yield return new WaitForSeconds(0.3f);
			
			
			// A new player is created only when none exists and intro is set. Input, the camera
			// target and the camera holder are then pointed at it.
			if (touch.Player == null && intro)
			{
				 var play = (GameObject)Instantiate(Player, spawner.position, spawner.rotation);
				PlayerWgrze = play;
				PlayerInG = play.transform;
				touch.Player = (You)play.GetComponent(typeof(You));
				KamSkr.targetTrans = play.transform;
				
				kamHolder.position = pozKamery;
				kamHolder.transform.localPosition = new Vector3(kamHolder.transform.localPosition.x, 0, kamHolder.transform.localPosition.z);
			}
			Reset = false;
			pomocReset = false;
			StrEndles = true;
			this.kosci[0].SetActive(false);
			this.kosci[1].SetActive(false);
			this.kosci[2].SetActive(false);
		}
	}
	    
	    
	    
	    
	/// <summary>
	/// Zabity calls this after decrementing Life, so Serce gets Life + 1, the count before this
	/// death. The three kosci are pulled to Duszek over 0.8 real seconds, then hidden. A new player
	/// is then made at Duszek, wired to input and camera, and sent Odradzanie.
	/// </summary>
	public IEnumerator Odradzanie()
	{
		var newSerce = (GameObject)Instantiate(Serce, Duszek.transform.position, Duszek.transform.rotation);
		newSerce.SendMessage("RobTo",Life+1);
		kosci[0].rigidbody.isKinematic = false;
		kosci[1].rigidbody.isKinematic = false;
		kosci[2].rigidbody.isKinematic = false;
		iTween.MoveTo (kosci[0], new Hashtable{
			{"y"				,Duszek.transform.position.y},
			{"x"				,Duszek.transform.position.x},
			{"z"				,Duszek.transform.position.z},
			{"time"				,0.8f},
			{"islocal"			,false},
			{"easetype"			,"easeOutQuad"},
			{"ignoretimescale"	,true}
		});
		
		iTween.MoveTo (kosci[1], new Hashtable{
			{"y"				,Duszek.transform.position.y},
			{"x"				,Duszek.transform.position.x},
			{"z"				,Duszek.transform.position.z},
			{"time"				,0.8f},
			{"islocal"			,false},
			{"easetype"			,"easeOutQuad"},
			{"ignoretimescale"	,true}
		});
		
		iTween.MoveTo (kosci[2], new Hashtable{
			{"y"				,Duszek.transform.position.y},
			{"x"				,Duszek.transform.position.x},
			{"z"				,Duszek.transform.position.z},
			{"time"				,0.8f},
			{"islocal"			,false},
			{"easetype"			,"easeOutQuad"},
			{"ignoretimescale"	,true}
		});
		yield return new WaitForSeconds(0.8f);
		this.kosci[0].SetActive(false);
		this.kosci[1].SetActive(false);
		this.kosci[2].SetActive(false);
		var playNew = (GameObject)Instantiate(Player, Duszek.transform.position, Duszek.transform.rotation);
		PlayerWgrze = playNew;
		PlayerInG = playNew.transform;
		touch.Player = (You)playNew.GetComponent(typeof(You));
		KamSkr.targetTrans = playNew.transform;
		playNew.SendMessage("Odradzanie");
	}
	
	/// <summary>
	/// Stops any running pull-in tween, moves the three kosci to Duszek, shows them a moment later
	/// and waits two scaled seconds. With Life 1 the player respawns and Life becomes 0; a death at
	/// 0 ends the run through KWyjscie.
	/// </summary>
	public IEnumerator Zabity() {
		Pzabity = true;
	
	iTween.Stop(kosci[0]);
	iTween.Stop(kosci[1]);
	iTween.Stop(kosci[2]);
	
	kosci[0].transform.position =  Duszek.transform.position;
	kosci[1].transform.position =  Duszek.transform.position;
	kosci[2].transform.position =  Duszek.transform.position;
	yield return new WaitForSeconds(0.01f);
	this.kosci[0].SetActive(true);
	this.kosci[1].SetActive(true);
	this.kosci[2].SetActive(true);
		yield return new WaitForSeconds(2f);
		if (Life > 0) 
		{
			Life -= 1;
			StartCoroutine(Odradzanie());
		}else 
		{
			KWyjscie();
			this.kosci[0].SetActive(false);
			this.kosci[1].SetActive(false);
			this.kosci[2].SetActive(false);
		}
	}
	
	/// <summary>
	/// PodstronyObsl acts on Podstrona 5 in the next Update, removing the player and restoring
	/// normal time. pietro is copied to FloorAchivd and EndS.przelicz is set.
	/// </summary>
	public void KWyjscie() 
	{
		Podstrona = 5;
		FloorAchivd = pietro;
		EndS.przelicz = true;
	}
}
