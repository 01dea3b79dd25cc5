/*
 * Runs a four-tab in-game shop UI: outfits (item ids 1-5), power-ups (11-17), upgrades (21-25) and
 * a bank (31-32). Other scripts set the input flags and PodstrId, and Update drives everything
 * each frame. Obsluga lays out the chosen tab and consumes the one-shot flags, then one coroutine
 * per tab slides its item strip to the current PlayerId and wraps it at either end.
 * ObslugaBtnowLebeliCenItd decides which buy, unlock, select or owned widgets to show, and the
 * purchase handlers spend coins. All ownership, selection and coin state lives in OrgS and is
 * saved through Save.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Store : MonoBehaviour {
	
	

	//Strzaski
	public GameObject BtnKupObj;
	public GameObject BtnSelectObj;
	public GameObject GotIt;
	public GameObject KupLebel;
	public UILabel KupCena;
	public GameObject UnlockEarly;
	public GameObject UnlockErlAndroid;
	public UILabel cenaUnlockEarly;
	public UILabel cenaUnlockEarlyAndroid;
	public GameObject UnlockFullVers;
	public GameObject LExpLock;
	public UILabel LExpLoxkLebel;
	
	
	//ObjInfo
	public UILabel OpisLabel;
	public UILabel TytulLabel;
	
	//Button
	public GameObject btnRight;
	public GameObject btnLight;
	public GameObject infoBtn;
	
	/// <summary>
	/// Strip of outfit items that is tweened along local x; each outfit id has its own target x,
	/// and the strip is snapped to an off-screen x when the list wraps.
	/// </summary>
	public GameObject PlyerListfa;
	public GameObject bbtnRight;
	public GameObject bbtnLeft;
	
	public GameObject ZaslepkaRight;
	public GameObject ZaslepkaLefy;
	
	//Sounds
	public GameObject ASource;
	/// <summary>
	/// CashSound plays after a successful purchase; Error plays when coins are short or the level
	/// lock blocks an early unlock.
	/// </summary>
	public AudioClip CashSound;
	public AudioClip Error;
	
	//Objekty
	public GameObject PlayerKont;
	/// <summary>
	/// After a tab switch exactly one of these five containers is active; tab 4 shows BankIos or
	/// BankAndroid depending on OrgS.AndroidWer.
	/// </summary>
	public GameObject PowerUps;
	public GameObject Upgrades;
	public GameObject BankIos;
	public GameObject BankAndroid;
	public GameObject TloCena;
	
	//Tlo
	public UISprite Tlo1;
	public UISprite Tlo2;
	public UISprite Tlo3;
	public UISprite Tlo4;
	public Color ColorNiez;
	
	/// <summary>
	/// Highlight that Obsluga slides under the active tab, to a fixed x for each of the four tabs.
	/// </summary>
	public GameObject Prostokat;


	//info;
	public bool Wprzod;
	public bool WTyl;
	public bool Kup;
	public bool Select;
	public bool info;
	
	public GameObject OpisObj;
	
	/// <summary>
	/// Indexed directly by item id, so index 0 and the gaps 6-10 and 18-20 hold no shop item; Awake
	/// writes up to index 25, so both arrays need at least 26 slots.
	/// </summary>
	public string[] ObjOpis;
	public string[] ObjTytul;
	
	

	
	/// <summary>
	/// Coin price, early-unlock coin price and Android early-unlock price, all indexed by item id
	/// like ObjOpis.
	/// </summary>
	public float[] PlayerCenaObj;
	public float[] CenaUnlockLevelsTab;
	public float[] CenaAndroidUnlockLevelsTab;


	
	/// <summary>
	/// Player level needed to unlock each item id without paying the early-unlock price.
	/// </summary>
	public int[] PlayerLevelObj;

	//Zmienne
	public Org OrgS;
	
	/// <summary>
	/// Tab that is currently laid out; Obsluga only rebuilds the layout while this differs from
	/// PodstrId or a refresh is requested.
	/// </summary>
	public int WybrId;
	
	/// <summary>
	/// Requested tab, 1 to 4; any other value leaves the layout untouched.
	/// </summary>
	public int PodstrId=1;
	
	/// <summary>
	/// Id of the item last drawn; a tab coroutine redraws only while PlayerId differs from it, and
	/// Obsluga sets it to 100 to force a redraw.
	/// </summary>
	public int PlaIdW=1;
	/// <summary>
	/// Item currently shown; it steps by one and may briefly leave its tab's range until the tab's
	/// coroutine wraps it.
	/// </summary>
	public int PlayerId=1;
	
	/// <summary>
	/// Last item viewed in each tab, restored when that tab is reopened; the initial values are the
	/// first item shown in each tab.
	/// </summary>
	private int LastIdWybrany1=1;
	private int LastIdWybrany2=11;
	private int LastIdWybrany3=21;
	private int LastIdWybrany4=32;
	
	/// <summary>
	/// Set to request a redraw of the current item's widgets; Update clears it at the end of the
	/// same frame.
	/// </summary>
	public bool Odswiez;
	
	/// <summary>
	/// Loaded from saved bools in Awake.
	/// </summary>
	public bool KliknietyFacebook;
	public bool KliknietyTwiter;
	public bool kliknietyYoutube;
	
	/// <summary>
	/// Fills the item titles and descriptions at fixed ids and loads the three saved social flags.
	/// </summary>
	public virtual void  Awake (){
		ObjTytul[1]="Classic";
ObjOpis[1]="The classic outfit with many hidden pockets, handy to hide a stash of gold coins.";
ObjTytul[2]="Afro";
ObjOpis[2]="Express yourself! Show your funky twisted soul.";
ObjTytul[3]="Punk";
ObjOpis[3]="What a combination of color and shape! Get everyone’s attention. Yeah baby...you are ready to roll.";
ObjTytul[4]="Bunny";
ObjOpis[4]="Bunny Beanies are the cutest accessories this year! Do you have your already?";
ObjTytul[5]="Cat's ears";
ObjOpis[5]="Meow! Sweet and fluffy cat inspired cap. You will be cute! I swear";
ObjTytul[11]="Safe life";
ObjOpis[11]="One extra live because everybody can be wrong at least once.";
ObjTytul[12]="Safe life";
ObjOpis[12]="Three are better than one. Everyone knows that!";
ObjTytul[13]="Safe life";
ObjOpis[13]="5 extra lives for your gaming marathon.";
ObjTytul[14]="Rocket blast";
ObjOpis[14]="Gives you a head start! (Single use)";
ObjTytul[15]="Money doubler";
ObjOpis[15]="All coins will be worth twice as much during single play. (Single run)";
ObjTytul[16]="Rainbow Trail";
ObjOpis[16]="Leave a pretty looking trail of rainbow behind you! Sweet! (Single use)";
ObjTytul[17]="Donut Trail";
ObjOpis[17]="Leave a trail of sweet donuts behind you! Om nom nom! (Single use)";
ObjTytul[21]="Money Magnet";
ObjOpis[21]="Attracts all coins nearby easily and effortlessly.";
ObjTytul[22]="Rocket";
ObjOpis[22]=" It's a crazy ride. You baby and I!";
ObjTytul[23]="Super Rocket";
ObjOpis[23]="Even more crazy ride with Money Magnet attached!";
ObjTytul[24]="Green Elixir";
ObjOpis[24]="Become the strongest person on Earth and beyond...just like that!";
ObjTytul[25]="Gold Elixir";
ObjOpis[25]="Become the strongest person who attract coins!";
		
		// Each key must match the name used wherever these bools are saved.
		KliknietyFacebook=Load.LoadBool("KliknietyFacebook");
		KliknietyTwiter=Load.LoadBool("KliknietyTwiter");
		kliknietyYoutube=Load.LoadBool("kliknietyYoutube");
	}
	
	/// <summary>
	/// Runs the shop loop once per frame. Obsluga goes first so that tab and id changes are in
	/// place before the four tab coroutines check them.
	/// </summary>
	public virtual void  Update (){
		bool zmienna=true;
		Obsluga();
		// StartCoroutine runs each coroutine at once up to its first yield, so new coroutines are
		// started every frame but most return at once because PlayerId equals PlaIdW or the tab
		// doesn't match.
		StartCoroutine(Player());
		StartCoroutine(UpgradesF());
		StartCoroutine(PowerupsF());
		StartCoroutine(BankF());
		
		// Cleared only after the coroutines have run their first part, so PowerupsF and UpgradesF
		// still see the refresh request this frame.
		if(Odswiez==zmienna)Odswiez=false;
	}
	
	/// <summary>
	/// Applies a tab change, then handles the info, Select, Kup, forward and back flags in that
	/// order, every call.
	/// </summary>
	public virtual void  Obsluga (){
		bool prawda=true;
		// This braceless if governs the whole if/else chain over PodstrId below; the flag handling
		// after the chain runs regardless.
		if(PodstrId!=WybrId||Odswiez==prawda)
		if(PodstrId==1){
		// An open description panel is slid away before the tab changes.
		if(OpisObj.activeSelf==prawda)StartCoroutine(ZamykOpis());
		infoBtn.SetActive(true);

		TloCena.SetActive(true);
		btnRight.transform.localPosition=new Vector3(btnRight.transform.localPosition.x,2.192839f,btnRight.transform.localPosition.z);
		btnLight.transform.localPosition=new Vector3(btnLight.transform.localPosition.x,2.192839f,btnLight.transform.localPosition.z);
		// Reopens the tab at the item last viewed there; setting PlaIdW to 100, which is no item
		// id, makes Player see a mismatch and draw it.
		PlayerId=LastIdWybrany1;
		
		PlaIdW=100;

		PlayerKont.SetActive(true);
		PowerUps.SetActive(false);
		Upgrades.SetActive(false);
		BankIos.SetActive(false);
		BankAndroid.SetActive(false);
		
		// Recording the tab here stops this branch from running again next frame.
		WybrId=1;
	
		Tlo2.color=ColorNiez;
		Tlo3.color=ColorNiez;
		Tlo4.color=ColorNiez;
		
		
		//Ruszam Przycisk
		iTween.MoveTo(Prostokat,iTween.Hash("x",-0.3171988f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.easeOutQuad));
		
		}else
		if(PodstrId==2){
		if(OpisObj.activeSelf==prawda)StartCoroutine(ZamykOpis());
		
		btnRight.transform.localPosition=new Vector3(btnRight.transform.localPosition.x,2.192839f,btnRight.transform.localPosition.z);
		btnLight.transform.localPosition=new Vector3(btnLight.transform.localPosition.x,2.192839f,btnLight.transform.localPosition.z);
		infoBtn.SetActive(true);
		
		
		TloCena.SetActive(true);
		PlayerId=LastIdWybrany2;
	
		PlaIdW=100;
	
		
		PlayerKont.SetActive(false);
		PowerUps.SetActive(true);
		Upgrades.SetActive(false);
		BankIos.SetActive(false);
		BankAndroid.SetActive(false);
		WybrId=2;
		
		
	
		Tlo1.color=ColorNiez;
		Tlo3.color=ColorNiez;
		Tlo4.color=ColorNiez;
		
		//Ruszam Przycisk
		iTween.MoveTo(Prostokat,iTween.Hash("x",-0.1024563f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.easeOutQuad));
		
		}else
		if(PodstrId==3){
		if(OpisObj.activeSelf==prawda)StartCoroutine(ZamykOpis());
		btnRight.transform.localPosition=new Vector3(btnRight.transform.localPosition.x,2.192839f,btnRight.transform.localPosition.z);
		btnLight.transform.localPosition=new Vector3(btnLight.transform.localPosition.x,2.192839f,btnLight.transform.localPosition.z);
		infoBtn.SetActive(true);
		TloCena.SetActive(true);
		PlayerId=LastIdWybrany3;
	
		PlaIdW=100;
	
		
		PlayerKont.SetActive(false);
		PowerUps.SetActive(false);
		Upgrades.SetActive(true);
		BankIos.SetActive(false);
		BankAndroid.SetActive(false);
		WybrId=3;

		Tlo2.color=ColorNiez;
		Tlo1.color=ColorNiez;
		Tlo4.color=ColorNiez;
		//Ruszam Przycisk
		iTween.MoveTo(Prostokat,iTween.Hash("x",0.1149854f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.easeOutQuad));
		}else
		if(PodstrId==4){
		if(OpisObj.activeSelf==prawda)StartCoroutine(ZamykOpis());
		// The bank tab places the arrows slightly lower than the other three tabs.
		btnRight.transform.localPosition=new Vector3(btnRight.transform.localPosition.x,2.09526f,btnRight.transform.localPosition.z);
		btnLight.transform.localPosition=new Vector3(btnLight.transform.localPosition.x,2.09526f,btnLight.transform.localPosition.z);
		
		// Bank items have no price background, info button or level lock.
		TloCena.SetActive(false);
		infoBtn.SetActive(false);
		LExpLock.SetActive(false);
		PlayerId=LastIdWybrany4;
	
		// Only one bank container is activated, chosen by OrgS.AndroidWer; BankF makes the same
		// choice when animating.
		if(!OrgS.AndroidWer){
		PlayerKont.SetActive(false);
		PowerUps.SetActive(false);
		Upgrades.SetActive(false);
		BankIos.SetActive(true);
		BankAndroid.SetActive(false);
		
		}else
		{
		PlayerKont.SetActive(false);
		PowerUps.SetActive(false);
		Upgrades.SetActive(false);
		BankIos.SetActive(false);
		BankAndroid.SetActive(true);
		
		
		
		}
		
		WybrId=4;
	
		Tlo2.color=ColorNiez;
		Tlo1.color=ColorNiez;
		Tlo3.color=ColorNiez;
		//Ruszam Przycisk
		iTween.MoveTo(Prostokat,iTween.Hash("x",0.3212726f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.easeOutQuad));
		
		}
		
		
		
		
		
		
		//PotrzebneDoOpisuObjektu
		if(info){
		// The panel is activated below view at y -1.32 and tweened up to -0.0551 over 0.2 s;
		// ZamykOpis reverses this.
		info=false;
		OpisObj.SetActive(true);
		OpisObj.transform.localPosition=new Vector3(OpisObj.transform.localPosition.x,-1.32f,OpisObj.transform.localPosition.z);
		iTween.MoveTo(OpisObj,iTween.Hash("y",-0.0550997f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.easeOutQuad));
		}
		
		if(Select){
		Select=false;
		// PlayerId is passed as a float and compared with int indices inside SelectedGotIt.
		SelectedGotIt(PlayerId);
		}
		
		// The order matters: a successful purchase sets StorePlayerObj[id], and every later
		// handler, including its not-enough-coins branch, requires the item not to be owned, so
		// one press buys once and gets no error sound afterwards.
		if(Kup){
			Kup=false;
	    	Player_GdyMojLewelExpiraneJestOkiMamkaseLubNie(PlayerId);
		    Player_GdyMojLewelExpiranceJestZaMalyImamKaseLubNie(PlayerId);
		   GdyToJestWersjaLite();
		   GdyAndroid_MojLewelExpjestZaMaly_gdy_mam_kase_androidowa_lub_nie(PlayerId);
			
		}
		
		//OpusyPrzyciskow
		if(Wprzod){
			Wprzod=false;
			// No bounds check here; the tab's coroutine sees the out-of-range id and wraps it, for
			// example 6 on tab 1 becomes 1.
			PlayerId+=1;//OdswiezPrzycisk
			 
			if(PodstrId==1){LastIdWybrany1=PlayerId;}else
			if(PodstrId==2){LastIdWybrany2=PlayerId;}else
			if(PodstrId==3){LastIdWybrany3=PlayerId;}else
			if(PodstrId==4){LastIdWybrany4=PlayerId;}
		}
		if(WTyl){
			WTyl=false;
			PlayerId-=1;//OdswiezPrzycisk;
		if(PodstrId==1){LastIdWybrany1=PlayerId;}else
		if(PodstrId==2){LastIdWybrany2=PlayerId;}else
		if(PodstrId==3){LastIdWybrany3=PlayerId;}else
		if(PodstrId==4){LastIdWybrany4=PlayerId;}			
			
		}
	}
	
	/// <summary>
	/// Draws the outfit for PlayerId on tab 1 and wraps ids outside 1-5.
	/// </summary>
	public virtual IEnumerator  Player (){
		if(PlayerId!=PlaIdW&&PodstrId==1){
		// Wrapping below the first outfit: slide right, wait for the tween, jump the strip to the
		// far side, then show outfit 5.
		if(PlayerId<=0){
			// Setting PlaIdW before the yield makes the coroutines started during the wait see no
			// mismatch, so only this one finishes the wrap.
			PlaIdW=PlayerId;
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			iTween.MoveTo(PlyerListfa,iTween.Hash("x",1.536372f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.spring));
			yield return new WaitForSeconds (0.2f);
			PlyerListfa.transform.localPosition=new Vector3(-8.24193f,PlyerListfa.transform.localPosition.y,PlyerListfa.transform.localPosition.z);
			// After the wait this same coroutine continues into the id 5 block below, so outfit 5
			// is drawn without another frame.
			PlayerId=5;
			
		}
		if(PlayerId==1){
			// Reset all eight widgets before ObslugaBtnowLebeliCenItd turns on the right ones.
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			PlaIdW=1;
			
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			// Each outfit id has its own strip x, from 0.0007 for id 1 down to -7.008 for id 5,
			// with a 0.4 s spring tween.
			iTween.MoveTo(PlyerListfa,iTween.Hash("x",0.0006904065f,"time",0.4f,"islocal",true,"easetype",iTween.EaseType.spring));
			ObslugaBtnowLebeliCenItd(PlayerId);
			}
		if(PlayerId==2){
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			PlaIdW=2;
			
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			iTween.MoveTo(PlyerListfa,iTween.Hash("x",-1.523303f,"time",0.4f,"islocal",true,"easetype",iTween.EaseType.spring));
			ObslugaBtnowLebeliCenItd(PlayerId);
			
		}else
		if(PlayerId==3){
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			PlaIdW=3;
			
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			iTween.MoveTo(PlyerListfa,iTween.Hash("x",-2.977234f,"time",0.4f,"islocal",true,"easetype",iTween.EaseType.spring));
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			ObslugaBtnowLebeliCenItd(PlayerId);
			
		}else
		if(PlayerId==4){
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			PlaIdW=4;
			
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			iTween.MoveTo(PlyerListfa,iTween.Hash("x",-4.858008f,"time",0.4f,"islocal",true,"easetype",iTween.EaseType.spring));
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			ObslugaBtnowLebeliCenItd(PlayerId);
			
			
		}else 
		if(PlayerId==5){
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			PlaIdW=5;
			
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			iTween.MoveTo(PlyerListfa,iTween.Hash("x",-7.007676f,"time",0.4f,"islocal",true,"easetype",iTween.EaseType.spring));
			ObslugaBtnowLebeliCenItd(PlayerId);
			
			
		}
		
		// Wrapping past the last outfit: slide further left, wait 0.23 s, snap to x 1.093 and
		// restart at 1.
		if(PlayerId>=6){
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			PlaIdW=PlayerId;
			iTween.MoveTo(PlyerListfa,iTween.Hash("x",-8.411758f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.spring));
			yield return new WaitForSeconds (0.23f);
			PlyerListfa.transform.localPosition=new Vector3(1.093217f,PlyerListfa.transform.localPosition.y,PlyerListfa.transform.localPosition.z);
			// The coroutine ends here with PlaIdW still at the old id such as 6, so the next
			// frame's Player sees 1 and draws it.
			PlayerId=1;
			
		}
	   }
	}
	
	/// <summary>
	/// Same pattern as Player for the power-up strip, ids 11-17, with a refresh path added.
	/// </summary>
	public virtual IEnumerator  PowerupsF (){
		bool prawda=true;
		// && binds tighter than ||, so a refresh enters even on other tabs; the id checks below
		// are all skipped while Odswiez is true.
		if(PlayerId!=PlaIdW&&PodstrId==2||Odswiez==prawda){
		// On refresh only the widgets for the current id are recomputed; the strip is not moved.
		if(Odswiez==prawda)ObslugaBtnowLebeliCenItd(PlayerId);
		// Below 11 wraps to 17, as 0 does to 5 on tab 1.
		if(PlayerId<=10&&Odswiez==false){
			PlaIdW=PlayerId;
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			iTween.MoveTo(PowerUps,iTween.Hash("x",1.536372f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.spring));
			yield return new WaitForSeconds (0.2f);
			PowerUps.transform.localPosition=new Vector3(-11.85028f,PowerUps.transform.localPosition.y,PowerUps.transform.localPosition.z);
			PlayerId=17;
			
		}
		if(PlayerId==11&&Odswiez==false){
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			PlaIdW=11;
			
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			iTween.MoveTo(PowerUps,iTween.Hash("x",0.0006904065f,"time",0.4f,"islocal",true,"easetype",iTween.EaseType.spring));
			ObslugaBtnowLebeliCenItd(PlayerId);
			
		}else
		if(PlayerId==12&&Odswiez==false){
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			PlaIdW=12;
			
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			iTween.MoveTo(PowerUps,iTween.Hash("x",-1.523303f,"time",0.4f,"islocal",true,"easetype",iTween.EaseType.spring));
			ObslugaBtnowLebeliCenItd(PlayerId);
			

		}else
		if(PlayerId==13&&Odswiez==false){
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			PlaIdW=13;
			
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			iTween.MoveTo(PowerUps,iTween.Hash("x",-2.977234f,"time",0.4f,"islocal",true,"easetype",iTween.EaseType.spring));
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			ObslugaBtnowLebeliCenItd(PlayerId);
			
			
		}else
		if(PlayerId==14&&Odswiez==false){
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			PlaIdW=14;
			
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			iTween.MoveTo(PowerUps,iTween.Hash("x",-4.858008f,"time",0.4f,"islocal",true,"easetype",iTween.EaseType.spring));
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			ObslugaBtnowLebeliCenItd(PlayerId);
			
			
		}else 
		if(PlayerId==15&&Odswiez==false){
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			PlaIdW=15;
			
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			iTween.MoveTo(PowerUps,iTween.Hash("x",-7.007676f,"time",0.4f,"islocal",true,"easetype",iTween.EaseType.spring));
			ObslugaBtnowLebeliCenItd(PlayerId);
			
			
		}else
		if(PlayerId==16&&Odswiez==false){
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			PlaIdW=16;
			
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			iTween.MoveTo(PowerUps,iTween.Hash("x",-8.870863f,"time",0.4f,"islocal",true,"easetype",iTween.EaseType.spring));
			ObslugaBtnowLebeliCenItd(PlayerId);
			
			
		}else
		if(PlayerId==17&&Odswiez==false){
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			PlaIdW=17;
			
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			iTween.MoveTo(PowerUps,iTween.Hash("x",-10.39308f,"time",0.4f,"islocal",true,"easetype",iTween.EaseType.spring));
			ObslugaBtnowLebeliCenItd(PlayerId);
			
		}
		
		// Example: forward from 17 gives 18, the strip slides to -11.85, snaps to 1.093 after 0.23
		// s, and the next frame draws 11.
		if(PlayerId>=18&&Odswiez==false){
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			PlaIdW=PlayerId;
			iTween.MoveTo(PowerUps,iTween.Hash("x",-11.85028f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.spring));
			yield return new WaitForSeconds (0.23f);
			PowerUps.transform.localPosition=new Vector3(1.093217f,PowerUps.transform.localPosition.y,PowerUps.transform.localPosition.z);
			PlayerId=11;
			
		}
	   }
	}
	
	/// <summary>
	/// Makes item id the selected one, clears the selection of every other index not listed in
	/// ObjOdbloNaStale, shows GotIt and saves ownership, selection and coins.
	/// </summary>
	public virtual void  SelectedGotIt (float id){
		bool prawda=true;
		//Ustawiam Wszystkie False;
		for(var i=0;i<=OrgS.WybranySPlayerObj.Length-1;i++)
		{              
			//Ustawiam wybrany na true;
	   		if(i==id){OrgS.WybranySPlayerObj[(int)id]=true;}else{
				//Jeżeli nie wybrany na true to rób to dla wszystkich oprócz wybranego;		   
		   		bool poror=false;
				// Linear search of ObjOdbloNaStale; listed indices keep whatever selection they
				// had.
				for(var k=0;k<=OrgS.ObjOdbloNaStale.Length-1;k++)
				{if(OrgS.ObjOdbloNaStale[k]==i){poror=true;}}
			
			   
			   // Unlike the purchase handlers, this clears non-listed indices in every range, so
			   // selecting a power-up also deselects a non-listed outfit.
			   if(poror==false){OrgS.WybranySPlayerObj[i]=false;
			   }else{OrgS.WybranySPlayerObj[(int)id]=true;}}
		}
		
		KupLebel.SetActive(false);
		GotIt.SetActive(false);
		UnlockEarly.SetActive(false);
		UnlockErlAndroid.SetActive(false);
		UnlockFullVers.SetActive(false);
		BtnKupObj.SetActive(false);
		BtnSelectObj.SetActive(false);
		LExpLock.SetActive(false);
		GotIt.SetActive(true);
		
		//Kupione;
		Save.SaveBoolArray("StorePlayerObj",OrgS.StorePlayerObj);
		Save.SaveBoolArray("WybranySPlayerObj",OrgS.WybranySPlayerObj);
		
		Save.SaveFloat("TotalCoins",OrgS.TotalCoins);
		// Android coins are only written when the Android flag is on.
		if(OrgS.AndroidWer==prawda)Save.SaveFloat("TotalAndroidCoins",OrgS.TotalAndroidCoins);
		
		
		
	}
	/// <summary>
	/// Same pattern as PowerupsF for the upgrade strip, ids 21-25; ids of 20 or below wrap to 25.
	/// </summary>
	public virtual IEnumerator  UpgradesF (){
		bool prawda=true;
		if(PlayerId!=PlaIdW&&PodstrId==3||Odswiez==prawda){
		if(Odswiez==prawda)ObslugaBtnowLebeliCenItd(PlayerId);
		if(PlayerId<=20&&Odswiez==false){
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			PlaIdW=PlayerId;
			iTween.MoveTo(Upgrades,iTween.Hash("x",1.536372f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.spring));
			yield return new WaitForSeconds (0.2f);
			Upgrades.transform.localPosition=new Vector3(-8.24193f,Upgrades.transform.localPosition.y,Upgrades.transform.localPosition.z);
			PlayerId=25;
			
		}
		if(PlayerId==21&&Odswiez==false){
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			PlaIdW=21;
			
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			iTween.MoveTo(Upgrades,iTween.Hash("x",0.0006904065f,"time",0.4f,"islocal",true,"easetype",iTween.EaseType.spring));
			ObslugaBtnowLebeliCenItd(PlayerId);
			
		}else
		if(PlayerId==22&&Odswiez==false){
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			PlaIdW=22;
			
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			iTween.MoveTo(Upgrades,iTween.Hash("x",-1.523303f,"time",0.4f,"islocal",true,"easetype",iTween.EaseType.spring));
			ObslugaBtnowLebeliCenItd(PlayerId);
			
			
		}else
		if(PlayerId==23&&Odswiez==false){
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			PlaIdW=23;
			
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			iTween.MoveTo(Upgrades,iTween.Hash("x",-2.977234f,"time",0.4f,"islocal",true,"easetype",iTween.EaseType.spring));
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			ObslugaBtnowLebeliCenItd(PlayerId);
			
			
		}else
		if(PlayerId==24&&Odswiez==false){
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			PlaIdW=24;
			
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			iTween.MoveTo(Upgrades,iTween.Hash("x",-4.858008f,"time",0.4f,"islocal",true,"easetype",iTween.EaseType.spring));
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			ObslugaBtnowLebeliCenItd(PlayerId);
			
			
		}else 
		if(PlayerId==25&&Odswiez==false){
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			PlaIdW=25;
			
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			iTween.MoveTo(Upgrades,iTween.Hash("x",-7.007676f,"time",0.4f,"islocal",true,"easetype",iTween.EaseType.spring));
			ObslugaBtnowLebeliCenItd(PlayerId);
			
			
		}
		
		// This wrap uses a 0.1 s tween but still waits 0.24 s before snapping the strip and
		// showing 21.
		if(PlayerId>=26&&Odswiez==false){
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			PlaIdW=PlayerId;
			iTween.MoveTo(Upgrades,iTween.Hash("x",-8.411758f,"time",0.1f,"islocal",true,"easetype",iTween.EaseType.spring));
			yield return new WaitForSeconds (0.24f);
			Upgrades.transform.localPosition=new Vector3(1.093217f,Upgrades.transform.localPosition.y,Upgrades.transform.localPosition.z);
			PlayerId=21;
			
		}
	   }
	}
	
	/// <summary>
	/// Bank pattern for ids 31-32, written twice: once for BankIos and once for BankAndroid.
	/// ObslugaBtnowLebeliCenItd does nothing on tab 4, so bank items only get their texts and
	/// position.
	/// </summary>
	public virtual IEnumerator  BankF (){
		bool prawda=true;
		if(PlayerId!=PlaIdW&&PodstrId==4&&!OrgS.AndroidWer){
		// Below 31 wraps to 32; 33 and above wraps to 31.
		if(PlayerId<=30){
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			PlaIdW=PlayerId;
			iTween.MoveTo(BankIos,iTween.Hash("x",1.610938f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.spring));
			yield return new WaitForSeconds (0.2f);
			BankIos.transform.localPosition=new Vector3(-4.178004f,BankIos.transform.localPosition.y,BankIos.transform.localPosition.z);
			PlayerId=32;
			
		}
		if(PlayerId==31){
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			PlaIdW=31;
			
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			iTween.MoveTo(BankIos,iTween.Hash("x",0.01289744f,"time",0.4f,"islocal",true,"easetype",iTween.EaseType.spring));
			ObslugaBtnowLebeliCenItd(PlayerId);
			
		}else
		if(PlayerId==32){
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			PlaIdW=32;
			
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			iTween.MoveTo(BankIos,iTween.Hash("x",-2.641337f,"time",0.4f,"islocal",true,"easetype",iTween.EaseType.spring));
			ObslugaBtnowLebeliCenItd(PlayerId);
		}
		
		if(PlayerId>=33){
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			PlaIdW=PlayerId;
			iTween.MoveTo(BankIos,iTween.Hash("x",-4.2941f,"time",0.1f,"islocal",true,"easetype",iTween.EaseType.spring));
			yield return new WaitForSeconds (0.24f);
			BankIos.transform.localPosition=new Vector3(1.57972f,BankIos.transform.localPosition.y,BankIos.transform.localPosition.z);
			PlayerId=31;
			
		}
	 }if(PlayerId!=PlaIdW&&PodstrId==4&&OrgS.AndroidWer==prawda){
		if(PlayerId<=30){
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			PlaIdW=PlayerId;
			iTween.MoveTo(BankAndroid,iTween.Hash("x",1.610938f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.spring));
			yield return new WaitForSeconds (0.2f);
			BankAndroid.transform.localPosition=new Vector3(-4.178004f,BankAndroid.transform.localPosition.y,BankAndroid.transform.localPosition.z);
			PlayerId=32;
			
		}
		if(PlayerId==31){
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			PlaIdW=31;
			
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			iTween.MoveTo(BankAndroid,iTween.Hash("x",0.01289744f,"time",0.4f,"islocal",true,"easetype",iTween.EaseType.spring));
			ObslugaBtnowLebeliCenItd(PlayerId);
			
		}else
		if(PlayerId==32){
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			PlaIdW=32;
			
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			
			OpisLabel.text=ObjOpis[PlayerId];
			TytulLabel.text=ObjTytul[PlayerId];
			iTween.MoveTo(BankAndroid,iTween.Hash("x",-2.641337f,"time",0.4f,"islocal",true,"easetype",iTween.EaseType.spring));
			ObslugaBtnowLebeliCenItd(PlayerId);
		}
		
		if(PlayerId>=33){
			//RuszammyPowerupsy_w_lewo_wlaczonym_
			PlaIdW=PlayerId;
			iTween.MoveTo(BankAndroid,iTween.Hash("x",-4.2941f,"time",0.1f,"islocal",true,"easetype",iTween.EaseType.spring));
			yield return new WaitForSeconds (0.24f);
			BankAndroid.transform.localPosition=new Vector3(1.57972f,BankAndroid.transform.localPosition.y,BankAndroid.transform.localPosition.z);
			PlayerId=31;
			
		}
	   }
	}
	
	/// <summary>
	/// Turns on the widgets for item x on tabs 1-3, assuming the caller has already hidden them
	/// all. An item that is not selected may show a coin price, an early-unlock price with its
	/// required level, a full-version prompt, a Select button or GotIt.
	/// </summary>
	public virtual void  ObslugaBtnowLebeliCenItd (int x){
		bool prawda=true;
		if(PodstrId==3||PodstrId==2||PodstrId==1){
		// The level unlock is only ever set to true here, so reaching the level unlocks the item
		// for good even if the level later drops.
		if(OrgS.YourLevel >= PlayerLevelObj[x])OrgS.Obj1ExUnLock[x]=true;
		
		
		if(OrgS.WybranySPlayerObj[x]==false){
	  
		// Unlocked, not owned, not Lite: show the coin price and the buy button.
		if(!OrgS.StorePlayerObj[x]&&!OrgS.LiteWer&&OrgS.Obj1ExUnLock[x]==prawda){
		KupLebel.SetActive(true);
		KupCena.text=PlayerCenaObj[x].ToString();
		BtnKupObj.SetActive(true);
		}
	  
	  
		// Still locked on the non-Android build: offer the early unlock for CenaUnlockLevelsTab[x]
		// and show the required level.
		if(!OrgS.StorePlayerObj[x]&&!OrgS.AndroidWer&&!OrgS.LiteWer&&OrgS.Obj1ExUnLock[x]==false){
			UnlockEarly.SetActive(true);
			cenaUnlockEarly.text=CenaUnlockLevelsTab[x].ToString();
			BtnKupObj.SetActive(true);
			LExpLock.SetActive(true);
			LExpLoxkLebel.text=PlayerLevelObj[x].ToString();
			
		}
	  
	  
		// In the Lite build the full-version prompt is shown in addition to any widget set above.
		if(OrgS.LiteWer==prawda){
			UnlockFullVers.SetActive(true);
			BtnKupObj.SetActive(true);
	    }
	  
	  
	  
		//Gdy_zakupu_za_Prawdziwa_kase_Gdy_wersja_android;
		if(!OrgS.StorePlayerObj[x]&&OrgS.AndroidWer==prawda&&!OrgS.LiteWer&&OrgS.Obj1ExUnLock[x]==false){
			// Android counterpart of the early unlock, priced from CenaAndroidUnlockLevelsTab and
			// paid later with TotalAndroidCoins.
			UnlockErlAndroid.SetActive(true);
			cenaUnlockEarlyAndroid.text=CenaAndroidUnlockLevelsTab[x].ToString();
			BtnKupObj.SetActive(true);
			LExpLock.SetActive(true);
			LExpLoxkLebel.text=PlayerLevelObj[x].ToString();
			
		}
	  
	  
	  
		// Owned items listed in ObjOdbloNaStale show GotIt and can't be selected; other owned
		// items get the Select button.
		if(OrgS.StorePlayerObj[x]==prawda){
			bool ktorybyl=false;
			for(var i=0;i<=OrgS.ObjOdbloNaStale.Length-1;i++)
			{if(OrgS.ObjOdbloNaStale[i]==x){ktorybyl=true;print("nieoDblokowywalny");}}
				if(!ktorybyl){
				BtnSelectObj.SetActive(true);
				}else{
				GotIt.SetActive(true);
			}
		}
		}else
		if(OrgS.WybranySPlayerObj[x]==prawda){
	   		// The selected item shows GotIt even if none of the checks above apply.
	   		GotIt.SetActive(true);
		}
	   }
	}
	
	/// <summary>
	/// Coin purchase of an item the player's level has already unlocked. On success it deducts the
	/// price, marks the item owned and selected, shows GotIt and saves; with too few coins under
	/// the same conditions it only plays the error sound.
	/// </summary>
	public virtual void  Player_GdyMojLewelExpiraneJestOkiMamkaseLubNie (float id){
		bool prawda=true;
		if(OrgS.TotalCoins>=PlayerCenaObj[(int)id]&&!OrgS.StorePlayerObj[(int)id]&&!OrgS.LiteWer&&OrgS.Obj1ExUnLock[(int)id]==prawda)
		{               
			// Example: TotalCoins 500 and price 300 leave 200.
			OrgS.TotalCoins-=PlayerCenaObj[(int)id];
			OrgS.StorePlayerObj[(int)id]=true;
			
			for(var i=0;i<=OrgS.WybranySPlayerObj.Length-1;i++)
			{

			if(id==i){OrgS.WybranySPlayerObj[i]=true;}else{
				bool poror=false;
				for(var k=0;k<=OrgS.ObjOdbloNaStale.Length-1;k++)
				{if(OrgS.ObjOdbloNaStale[k]==i){poror=true;}}
		   
			   if(poror==false){
				   // Buying a power-up or upgrade (id above 10) only clears other selections above
				   // 10, so the chosen outfit stays; buying an outfit clears every non-listed
				   // index. For id 14, index 3 is kept and index 12 is cleared.
				   if(id<=10||i>10){OrgS.WybranySPlayerObj[i]=false;}
				   
				   
			   }else{OrgS.WybranySPlayerObj[(int)id]=true;}}
			}
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			GotIt.SetActive(true);
			// Saving happens inside DzwiekKupowania, so a successful purchase is persisted only
			// through this call.
			DzwiekKupowania();
	        
	    }else{if(OrgS.TotalCoins<PlayerCenaObj[(int)id]&&!OrgS.StorePlayerObj[(int)id]&&!OrgS.LiteWer&&OrgS.Obj1ExUnLock[(int)id]==prawda){ZaMaloKasy();}}
	}
	
	/// <summary>
	/// Early unlock of an item still locked by level, paid in TotalCoins at
	/// CenaUnlockLevelsTab[id], on the non-Android, non-Lite build. It marks the item unlocked,
	/// owned and selected in one step, using the same selection rule as the coin purchase.
	/// </summary>
	public virtual void  Player_GdyMojLewelExpiranceJestZaMalyImamKaseLubNie (float id){
		if(OrgS.TotalCoins>=CenaUnlockLevelsTab[(int)id]&&!OrgS.StorePlayerObj[(int)id]&&!OrgS.AndroidWer&&!OrgS.LiteWer&&!OrgS.Obj1ExUnLock[(int)id])
		{     
			UnlockLevels();
			OrgS.TotalCoins-=CenaUnlockLevelsTab[(int)id];
			// Setting this flag also makes the unlocked-item coin purchase inapplicable for this
			// id afterwards.
			OrgS.Obj1ExUnLock[(int)id]=true;     
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			GotIt.SetActive(true);
			OrgS.StorePlayerObj[(int)id]=true;
			for(var i=0;i<=OrgS.WybranySPlayerObj.Length-1;i++)
			{
				if(id==i){OrgS.WybranySPlayerObj[i]=true;}else{
					bool poror=false;
					for(var k=0;k<=OrgS.ObjOdbloNaStale.Length-1;k++)
					{if(OrgS.ObjOdbloNaStale[k]==i){poror=true;}}
			   
					if(poror==false){
						if(id<=10||i>10){OrgS.WybranySPlayerObj[i]=false;}
			   
			   
					}else{OrgS.WybranySPlayerObj[(int)id]=true;}}
			}
			DzwiekKupowania();
        
	    
	    }else{if(OrgS.TotalCoins<CenaUnlockLevelsTab[(int)id]&&!OrgS.StorePlayerObj[(int)id]&&!OrgS.AndroidWer&&!OrgS.LiteWer&&!OrgS.Obj1ExUnLock[(int)id]){ZaMaloKasy();ZaMalyLewelJakisEfekt();}}
		
		
		
		
		
		
		
		
	}
	
	
	/// <summary>
	/// In the Lite build a buy press only logs "Link" here.
	/// </summary>
	public virtual void  GdyToJestWersjaLite (){
		bool poror=true;
		if(OrgS.LiteWer==poror)print("Link");
	}
	
	/// <summary>
	/// Android early unlock, paid from TotalAndroidCoins at CenaAndroidUnlockLevelsTab[id]. On
	/// success the item becomes owned and selected with the same selection rule; with too few
	/// Android coins both error helpers play the error sound.
	/// </summary>
	public virtual void  GdyAndroid_MojLewelExpjestZaMaly_gdy_mam_kase_androidowa_lub_nie (float id){
		bool andr=true;
		if(OrgS.TotalAndroidCoins>=CenaAndroidUnlockLevelsTab[(int)id]&&!OrgS.StorePlayerObj[(int)id]&&OrgS.AndroidWer==andr&&!OrgS.LiteWer&&!OrgS.Obj1ExUnLock[(int)id])
		{     
			OrgS.TotalAndroidCoins-=CenaAndroidUnlockLevelsTab[(int)id];
			UnlockLevels();
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockFullVers.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			GotIt.SetActive(true);
			OrgS.StorePlayerObj[(int)id]=true;
			for(var i=0;i<=OrgS.WybranySPlayerObj.Length-1;i++)
			{
				if(id==i){OrgS.WybranySPlayerObj[i]=true;}else{
					bool poror=false;
					for(var k=0;k<=OrgS.ObjOdbloNaStale.Length-1;k++)
					{if(OrgS.ObjOdbloNaStale[k]==i){poror=true;}}
			   
					if(poror==false){
						if(id<=10||i>10){OrgS.WybranySPlayerObj[i]=false;}
			   
			   
					}else{OrgS.WybranySPlayerObj[(int)id]=true;}}
			}
			DzwiekKupowania();
        
	    
	    }else{if(OrgS.TotalAndroidCoins<CenaAndroidUnlockLevelsTab[(int)id]&&!OrgS.StorePlayerObj[(int)id]&&OrgS.AndroidWer==andr&&!OrgS.LiteWer&&!OrgS.Obj1ExUnLock[(int)id]){ZaMaloAndroidKasy();ZaMalyLewelJakisEfekt();}}
	}
	
	/// <summary>
	/// Plays the Error clip; called straight after ZaMaloKasy or ZaMaloAndroidKasy, it restarts the
	/// same clip.
	/// </summary>
	public virtual void  ZaMalyLewelJakisEfekt (){
		ASource.audio.clip = Error;
		ASource.audio.Play();
	}
	
	/// <summary>
	/// Called on both successful early-unlock paths; its body is empty here.
	/// </summary>
	public virtual void  UnlockLevels (){
	}
	
	/// <summary>
	/// Error sound for too few coins.
	/// </summary>
	public virtual void  ZaMaloKasy (){
		
		ASource.audio.clip = Error;
		ASource.audio.Play();
	}
	
	/// <summary>
	/// Error sound for too few Android coins.
	/// </summary>
	public virtual void  ZaMaloAndroidKasy (){
		
		ASource.audio.clip = Error;
		ASource.audio.Play();
	}
	
	public virtual void  DzwiekError (){
	
		ASource.audio.clip = Error;
		ASource.audio.Play();
		
	}
	
	/// <summary>
	/// Plays the purchase sound, then saves ownership, selection and coin totals under the same
	/// keys as SelectedGotIt.
	/// </summary>
	public virtual void  DzwiekKupowania (){
		bool prawda=true;
		ASource.audio.clip = CashSound;
		ASource.audio.Play();

		Save.SaveBoolArray("StorePlayerObj",OrgS.StorePlayerObj);
		Save.SaveBoolArray("WybranySPlayerObj",OrgS.WybranySPlayerObj);
		Save.SaveFloat("TotalCoins",OrgS.TotalCoins);
		if(OrgS.AndroidWer==prawda)Save.SaveFloat("TotalAndroidCoins",OrgS.TotalAndroidCoins);
		
		
	}
	
	/// <summary>
	/// Slides the description panel back down to y -1.32, the start position used by the info flag,
	/// and restores the info button except on the bank tab.
	/// </summary>
	public virtual IEnumerator  ZamykOpis (){
		if(PodstrId!=4)infoBtn.SetActive(true);
		iTween.MoveTo(OpisObj,iTween.Hash("y",-1.32f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.easeOutQuad));
		yield return new WaitForSeconds (0.2f);
		// Deactivating only after the 0.2 s wait lets the slide be seen; deactivating first would
		// hide the panel at once.
		OpisObj.SetActive(false);
	}
}
