/*
 * Runs a Unity menu screen that turns a MainMenu object between pages and switches between the
 * menu and the game. Update checks GlMenuNr every frame. When it differs from WybrStr, ZmianaStron
 * either tweens the menu to a page angle or starts the WlaczGre or WlaczMenu coroutine. Both of
 * those cover the screen with Klap1/Klap2 through KlapsIn. While the screen is covered they swap
 * active objects, the MainCamera tag and the touch tolerances, then KlapsOut slides the flaps away
 * and deactivates them. TotalTime, in seconds, is loaded and saved under "TotalTime" and shown as
 * whole hours and minutes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ObslMenu : MonoBehaviour
{
	public GameObject Klap1;
	public GameObject Klap2;

	/// <summary>
	/// Last page value that ZmianaStron acted on; each branch copies GlMenuNr into it, so every
	/// request is handled once.
	/// </summary>
	public float WybrStr;
	/// <summary>
	/// Requested page. The handled values are -1, 0, 1, 2 and 3 (menu pages), 4 (start the game)
	/// and 5 (return to the menu). Any other value leaves WybrStr unchanged, so it is checked again
	/// every frame and nothing happens.
	/// </summary>
	public float GlMenuNr;

	public GameObject MenuG;
	public GameObject MainMenu;
	public Transform MainMenuT;
	/// <summary>
	/// True while the menu is shown, false once WlaczGre has switched to the game.
	/// </summary>
	public bool WMenu;

	public Camera Cam;
	public Camera CamNGUI;
	public GameObject TouchG;
	public GameObject TouchG2;

	public Org OrgS;

	public GameObject Gra;

	public GameObject tloGradient;

	//przyciski gry////////////////////////////////////
	public GameObject btnKonWGr;
	public GameObject btnPauzGr;
	public GameObject btnPlayGr;
	public GameObject PasekSrodekGr;
	public GameObject PasekRightGr;
	public GameObject PasekLeftGr;
	/// <summary>
	/// Set true by WlaczMenu after a game ends; nothing here resets it.
	/// </summary>
	public bool BylaGra;

	//instrukcja obsługi///////////////////////////
	public GameObject StoreInfo1;
	public GameObject StoreInfo2;
	public GameObject StoreInfo3;
	public GameObject StoreInfoEnd;

	public Store StoreS;

	//czas spędzony w grze//////////////////////////////
	public float TotalTime;
	public UILabel timeLebHour;
	public UILabel timeLebMin;
	////////////////////////////////////////////

	////sfx//////
	public GameObject SMSource;

	//muzyka menu///
	public AudioClip MuzaMenu;

	public camGlob CamObsSkr;

	public EasyTouch EasyT;

	public RoomController KasDom;

	public GameObject smiglo;

	//initialization///////////////////////////////////////
	public virtual IEnumerator Start()
	{
		smiglo.SetActive(true);
		TotalTime=Load.LoadFloat("TotalTime");
		PrzeliczanieCZasu();
	
	// Parks the three game bars at local y 120; WlaczGre tweens them down to y 0.
	PasekSrodekGr.transform.localPosition=new Vector3(PasekSrodekGr.transform.localPosition.x,(120),PasekSrodekGr.transform.localPosition.z);
	PasekRightGr.transform.localPosition=new Vector3(PasekRightGr.transform.localPosition.x,(120),PasekRightGr.transform.localPosition.z);
	PasekLeftGr.transform.localPosition=new Vector3(PasekLeftGr.transform.localPosition.x,(120),PasekLeftGr.transform.localPosition.z);

		StoreInfoEnd.SetActive(false);

		//ładowanie muzyki menu
		MuzaMenu=(AudioClip)Resources.Load("MuzaMMM");
		SMSource.audio.clip=MuzaMenu;
		SMSource.audio.Play();

		yield return new WaitForSeconds(1);

		Gra.SetActive(false);
		smiglo.SetActive(false);

		StartCoroutine(KlapsOut());

		WMenu=true;
		// Gives the NGUI camera the MainCamera tag for the menu; WlaczGre moves the tag to Cam.
		CamNGUI.tag="MainCamera";

		TouchG.SetActive(true);

		EasyTouch.SetStationnaryTolerance(100.0f);
		EasyTouch.SetSwipeTolerance(1.0f);

		Resources.UnloadUnusedAssets();
	}

	//wywołuje funkcję zmiana stron///////////////////////////
	public virtual void Update()
	{
		ZmianaStron();
	}
	
	//zmienia stronę oraz przycisk (zdarzenie na to wskazujące)//////////////////// 
	public virtual void ZmianaStron()
	{
		// Example: GlMenuNr becomes 2, so the store is flagged to refresh, the menu turns to 45
		// and the info panels appear; on the next frame both values are 2 and nothing runs.
		if(GlMenuNr!=WybrStr)
		{
			if(GlMenuNr==-1)
			{
				WybrStr=-1;
				// Page angles about local z are -1 → -140, 1 → -90, 0 → -45, 2 → 45 and 3 → 0.
				// Page 3 takes 1.9 s, the others 2 s. ignoretimescale keeps the tween running when
				// the time scale is 0, and oncomplete names a message sent when it ends.
				iTween.RotateTo(MainMenu,iTween.Hash("z",-140,"time",2,"islocal",true,"easetype","easeOutElastic","oncomplete","Zero","ignoretimescale",true));
				
				StoreInfo1.SetActive(false);
				StoreInfo2.SetActive(false);
				StoreInfo3.SetActive(false);
				StoreInfoEnd.SetActive(false);
			}
			
			if(GlMenuNr==1)
			{
				WybrStr=1;
				iTween.RotateTo(MainMenu,iTween.Hash("z",-90,"time",2,"islocal",true,"easetype","easeOutElastic","oncomplete","Jeden","ignoretimescale",true));
				
				StoreInfo1.SetActive(false);
				StoreInfo2.SetActive(false);
				StoreInfo3.SetActive(false);
				StoreInfoEnd.SetActive(false);
			}
			
			if(GlMenuNr==0)
			{
				WybrStr=0;
				iTween.RotateTo(MainMenu,iTween.Hash("z",-45,"time",2,"islocal",true,"easetype","easeOutElastic","oncomplete","Dwa","ignoretimescale",true));
				
				StoreInfo1.SetActive(false);
				StoreInfo2.SetActive(false);
				StoreInfo3.SetActive(false);
				StoreInfoEnd.SetActive(false);
			}
			
			if(GlMenuNr==2)
			{
				StoreS.Odswiez=true;
				WybrStr=2;
				iTween.RotateTo(MainMenu,iTween.Hash("z",45,"time",2,"islocal",true,"easetype","easeOutElastic","oncomplete","Trzy","ignoretimescale",true));
				
				StoreInfo1.SetActive(true);
				StoreInfo2.SetActive(true);
				StoreInfoEnd.SetActive(false);

				// The third store panel is shown only when OrgS.AndroidWer is set.
				if(OrgS.AndroidWer)
					StoreInfo3.SetActive(true);
			}
			
			if(GlMenuNr==3)
			{
				WybrStr=3;
				iTween.RotateTo(MainMenu,iTween.Hash("z",0,"time",1.9f,"islocal",true,"easetype","easeOutElastic","oncomplete","Cztery","ignoretimescale",true));
				
				StoreInfo1.SetActive(false);
				StoreInfo2.SetActive(false);
				StoreInfoEnd.SetActive(true);
				StoreInfo3.SetActive(false);
			}

			if(GlMenuNr==5)
			{
				WybrStr=5;
				StartCoroutine(WlaczMenu());
			}

			if(GlMenuNr==4)
			{
				WybrStr=4;
				StartCoroutine(WlaczGre());
				// Halts any page rotation still running before the game takes over.
				iTween.Stop(MainMenu);
			}
		}
	}

	//wlacza menu
	public virtual IEnumerator WlaczMenu()
	{
		EasyTouch.SetStationnaryTolerance(100.0f);
		EasyTouch.SetSwipeTolerance(1.0f);
			
		PasekSrodekGr.transform.localPosition=new Vector3(PasekSrodekGr.transform.localPosition.x,(120),PasekSrodekGr.transform.localPosition.z);
		PasekRightGr.transform.localPosition=new Vector3(PasekRightGr.transform.localPosition.x,(120),PasekRightGr.transform.localPosition.z);
		PasekLeftGr.transform.localPosition=new Vector3(PasekLeftGr.transform.localPosition.x,(120),PasekLeftGr.transform.localPosition.z);

		TotalTime=TotalTime+OrgS.TimeS;
		Save.SaveFloat("TotalTime",TotalTime);
		
		PrzeliczanieCZasu();
		
		// Resets the menu's z rotation directly to 0, the same angle as page 3, without a tween.
		MainMenuT.localEulerAngles=new Vector3(MainMenuT.localEulerAngles.x,MainMenuT.localEulerAngles.y,0);
		
		KlapsIn();

		yield return new WaitForSeconds(0.4f);
	
		MuzaMenu=(AudioClip)Resources.Load("MuzaMMM");
		SMSource.audio.clip=MuzaMenu;
		SMSource.audio.Play();
		CamObsSkr.music=null;

		Resources.UnloadUnusedAssets();
		
		Save.SaveBoolArray("StorePlayerObj",OrgS.StorePlayerObj);
		Save.SaveBoolArray("WybranySPlayerObj",OrgS.WybranySPlayerObj);
		Save.SaveFloat("TotalCoins",OrgS.TotalCoins);
		
		Gra.SetActive(false);
		
		MainMenu.SetActive(true);
		WMenu=true;
		CamNGUI.tag="MainCamera";
		TouchG.SetActive(true);
		
		tloGradient.SetActive(true);
		
		yield return new WaitForSeconds(0.1f);
		
		// Clearing all 15 slots drops the references so UnloadUnusedAssets can release the
		// prefabs; it also makes WlaczGre's null check reload them for the next game.
		KasDom.KasynoObj[0]=null;
		KasDom.KasynoObj[1]=null;
		KasDom.KasynoObj[2]=null;
		KasDom.KasynoObj[3]=null;
		KasDom.KasynoObj[4]=null;
		KasDom.KasynoObj[5]=null;
		KasDom.KasynoObj[6]=null;
		KasDom.KasynoObj[7]=null;
		KasDom.KasynoObj[8]=null;
		KasDom.KasynoObj[9]=null;
		KasDom.KasynoObj[10]=null;
		KasDom.KasynoObj[11]=null;
		KasDom.KasynoObj[12]=null;
		KasDom.KasynoObj[13]=null;
		KasDom.KasynoObj[14]=null;

		StartCoroutine(KlapsOut());

		BylaGra=true;

		yield return new WaitForSeconds(0.3f);

		KasDom.KasynoObj[0]=null;
		KasDom.KasynoObj[1]=null;
		KasDom.KasynoObj[2]=null;
		KasDom.KasynoObj[3]=null;
		KasDom.KasynoObj[4]=null;
		KasDom.KasynoObj[5]=null;
		KasDom.KasynoObj[6]=null;
		KasDom.KasynoObj[7]=null;
		KasDom.KasynoObj[8]=null;
		KasDom.KasynoObj[9]=null;
		KasDom.KasynoObj[10]=null;
		KasDom.KasynoObj[11]=null;
		KasDom.KasynoObj[12]=null;
		KasDom.KasynoObj[13]=null;
		KasDom.KasynoObj[14]=null;

		Resources.UnloadUnusedAssets();

		StoreInfo1.SetActive(false);
		StoreInfo2.SetActive(false);
		// Leaves the StoreInfoEnd panel showing, as on page 3.
		StoreInfoEnd.SetActive(true);
		StoreInfo3.SetActive(false);
	}
	
	//włącza gre
	public virtual IEnumerator WlaczGre()
	{
		// Tolerances tighter than the menu values (5 and 0.1).
		EasyTouch.SetStationnaryTolerance(5.0f);
		EasyTouch.SetSwipeTolerance(0.1f);

		btnKonWGr.SetActive(false);
		btnPauzGr.SetActive(true);
		btnPlayGr.SetActive(false);

		StoreInfo1.SetActive(false);
		StoreInfo2.SetActive(false);
		StoreInfo3.SetActive(false);
		StoreInfoEnd.SetActive(false);

		KlapsIn();

		yield return new WaitForSeconds(0.4f);

		smiglo.SetActive(true);

		yield return new WaitForSeconds(0.1f);

		MainMenu.SetActive(false);
		TouchG.SetActive(false);
		// Moves the MainCamera tag from the NGUI camera to the game camera.
		CamNGUI.tag="Untagged";
		Cam.tag="MainCamera";
		WMenu=false;
		Gra.SetActive(true);
		OrgS.Podstrona=4;

		tloGradient.SetActive(false);

		yield return new WaitForSeconds(0.1f);


		// Only slot 0 is checked. If it is empty, prefabs "Kasyno1".."Kasyno15" are loaded into
		// indices 0..14.
		if(KasDom.KasynoObj[0]==null)
		{
			KasDom.KasynoObj[0]=(GameObject)Resources.Load("Kasyno1");
			KasDom.KasynoObj[1]=(GameObject)Resources.Load("Kasyno2");
			KasDom.KasynoObj[2]=(GameObject)Resources.Load("Kasyno3");
			KasDom.KasynoObj[3]=(GameObject)Resources.Load("Kasyno4");
			KasDom.KasynoObj[4]=(GameObject)Resources.Load("Kasyno5");
			KasDom.KasynoObj[5]=(GameObject)Resources.Load("Kasyno6");
			KasDom.KasynoObj[6]=(GameObject)Resources.Load("Kasyno7");
			KasDom.KasynoObj[7]=(GameObject)Resources.Load("Kasyno8");
			KasDom.KasynoObj[8]=(GameObject)Resources.Load("Kasyno9");
			KasDom.KasynoObj[9]=(GameObject)Resources.Load("Kasyno10");
			KasDom.KasynoObj[10]=(GameObject)Resources.Load("Kasyno11");
			KasDom.KasynoObj[11]=(GameObject)Resources.Load("Kasyno12");
			KasDom.KasynoObj[12]=(GameObject)Resources.Load("Kasyno13");
			KasDom.KasynoObj[13]=(GameObject)Resources.Load("Kasyno14");
			KasDom.KasynoObj[14]=(GameObject)Resources.Load("Kasyno15");
		}

		yield return new WaitForSeconds(0.3f);

		smiglo.SetActive(false);

		StartCoroutine(KlapsOut());

		// Slides each bar from y 120 to 0 over 0.4 s.
		iTween.MoveTo(PasekSrodekGr,iTween.Hash("y",0,"time",0.4f,"islocal",true,"easetype","easeInOutQuad","ignoretimescale",true));
		iTween.MoveTo(PasekRightGr,iTween.Hash("y",0,"time",0.4f,"islocal",true,"easetype","easeInOutQuad","ignoretimescale",true));
		iTween.MoveTo(PasekLeftGr,iTween.Hash("y",0,"time",0.4f,"islocal",true,"easetype","easeInOutQuad","ignoretimescale",true));
	}

	//Klapsy in//////////////
	public virtual void KlapsIn()
	{
		if(!Klap1.activeSelf)
		{
			Klap1.SetActive(true);
			Klap2.SetActive(true);
		}
			
		iTween.MoveTo(Klap1,iTween.Hash("x",31,"time",0.4f,"islocal",true,"easetype","easeInOutQuad"));
		iTween.MoveTo(Klap2,iTween.Hash("x",-31,"time",0.4f,"islocal",true,"easetype","easeInOutQuad"));
	}
	
	//klapsy out///////////////////
	public virtual IEnumerator KlapsOut()
	{
		if(!Klap1.activeSelf)
		{
			Klap1.SetActive(true);
			Klap2.SetActive(true);
		}
			
		iTween.MoveTo(Klap1,iTween.Hash("x",-1300,"time",0.4f,"islocal",true,"easetype","easeInOutQuad"));
		iTween.MoveTo(Klap2,iTween.Hash("x",1300,"time",0.4f,"islocal",true,"easetype","easeInOutQuad"));
		
		yield return new WaitForSeconds(0.4f);
		
		Klap1.SetActive(false);
		Klap2.SetActive(false);
	}

	//czas///////
	public virtual void PrzeliczanieCZasu()
	{
		// Example: TotalTime 7384 gives hours floor(2.05)=2 and minutes floor((7384-7200)/60)=3;
		// the leftover seconds are dropped.
		var hours=Mathf.Floor(TotalTime/3600);
		var minutes= Mathf.Floor((TotalTime-(hours*3600))/60);

		timeLebHour.text=hours.ToString();
		timeLebMin.text=minutes.ToString();
	}
}
