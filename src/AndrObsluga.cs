/*
 * Handles the Android store, the banner ads and the back key. Awake lays out the menu buttons for
 * this platform and starts a store check that retries until the store listener reports a
 * connection. Start sets up ads and begins RazNaJAkisCzas, which runs itself again about every 0.5
 * s to keep the banner, the panel offsets and the close button in step with the current screen.
 * Update treats Escape as a back step and polls flags the store listener raises. Kupuje starts a
 * purchase, SprawdzZakupy sees the result on a later frame, and Zakupione credits coins.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class AndrObsluga : MonoBehaviour
{
	public AndrObsluga()
	{
		idSting1 = "small_coin_pack_cr";
		idSting2 = "large_coin_pack_cr";
		idSting3 = "mega_coin_pack_rc";
		idSting4 = "remove_ads_rc";
	}
	
	public virtual void Awake()
	{
		// These positions and the scale fill the space left by hiding the leaderboard and share
		// buttons.
		Vector3 vector = new Vector3(0.01109696f, 2.393883f, 0f);
		Vector3 vector2 = new Vector3(-0.3500023f, 2.393878f, 0f);
		btnLead.SetActive(false);
		btnShareF.SetActive(false);
		btnAchv.transform.localScale = new Vector3(0.65f, 0.65f, 1f);
		btnAchv.transform.localPosition = vector;
		btnSound.transform.localPosition = vector2;
		// Same logo position SchowajPanelNaBaner uses, which is the layout with no banner.
		Logo.localPosition = new Vector3(-2.234305f, 2.233258f, 0.06687012f);
		string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		GoogleIAB.init(key);
		StartCoroutine_Auto(SprawdzPolaczenieZSklepem());
	}
	
	/// <summary>
	/// The half-second wait gives GoogleIAB.init time to answer through SklepSkrEven. If the store
	/// is not ready, p1 waits 4 s and p2 starts this again, so a failed check repeats about every
	/// 4.5 s until it succeeds.
	/// </summary>
	public virtual IEnumerator SprawdzPolaczenieZSklepem()
	{
		bool flag = true;
		yield return new WaitForSeconds(0.5f);
		if (SklepSkrEven.JestOk == flag)
		{
			JestOk = true;
			string[] skus = null;
			skus = new string[4];
			skus[0] = idSting1;
			skus[1] = idSting2;
			skus[2] = idSting3;
			skus[3] = idSting4;
			GoogleIAB.queryInventory(skus);
			// The listener is checked again after the inventory query, so a connection that drops
			// here clears JestOk and the retry starts.
			yield return new WaitForSeconds(0.5f);
		}
		if (!SklepSkrEven.JestOk)
		{
			JestOk = false;
		}
		if (!JestOk)
		{
			StartCoroutine_Auto(p1());
		}
	}
	
	public virtual IEnumerator p1()
	{
		yield return new WaitForSeconds(4f);
		p2();
	}
	
	public virtual void p2()
	{
		StartCoroutine_Auto(SprawdzPolaczenieZSklepem());
	}
	
	/// <summary>
	/// Ad start-up is skipped when ads are already turned off, and then the banner loop never
	/// starts.
	/// </summary>
	public virtual IEnumerator Start()
	{
		bool flag = true;
		if (!ReklWylaczone)
		{
			AdMobAndroid.init("YOUR_ADMOB_PUBLISHER_ID");
			yield return new WaitForSeconds(0.5f);
			yield return new WaitForSeconds(0.5f);
			// Checked again because a remove-ads purchase can land during the one-second wait.
			if (!ReklWylaczone)
			{
				AdMobAndroid.createBanner(AdMobAndroidAd.phone320x50, AdMobAdPlacement.TopCenter);
			}
			StartCoroutine_Auto(RazNaJAkisCzas());
		}
		if (ReklWylaczone == flag)
		{
			SchowajPanelNaBaner();
		}
	}
	
	public virtual void Update()
	{
		// GetKey stays true on every frame the key is held. WyjscieExit blocks repeats for 0.4 s
		// (poczkeajKa), so one press moves back a single level.
		if (Input.GetKey(KeyCode.Escape) && !WyjscieExit)
		{
			WyjscieExit = true;
			StartCoroutine_Auto(poczkeajKa());
			if (OrgSkr.Podstrona == 4)
			{
				OrgSkr.Podstrona = 5;
			}
			else if (OrgSkr.Podstrona == 0 || OrgSkr.Podstrona == 5)
			{
				if (MenuSkr.GlMenuNr == -1)
				{
					MenuSkr.GlMenuNr = 1;
				}
				else if (MenuSkr.GlMenuNr == 1)
				{
					MenuSkr.GlMenuNr = 0;
				}
				else if (MenuSkr.GlMenuNr == 3)
				{
					MenuSkr.GlMenuNr = 0;
				}
				else if (MenuSkr.GlMenuNr == 2)
				{
					MenuSkr.GlMenuNr = 0;
				}
				else if (MenuSkr.GlMenuNr == 5)
				{
					MenuSkr.GlMenuNr = 0;
				}
				else if (MenuSkr.GlMenuNr == 0 && !PExitSk.wysun)
				{
					PanelExit.SetActive(true);
					PanelExit.SendMessage("WysIn");
				}
			}
		}
		SprawdzZakupy();
	}
	
	public virtual IEnumerator poczkeajKa()
	{
		yield return new WaitForSeconds(0.4f);
		WyjscieExit = false;
	}
	
	/// <summary>
	/// Reads one-shot flags the store listener sets and clears each one before acting, so a
	/// purchase is applied once.
	/// </summary>
	public virtual void SprawdzZakupy()
	{
		bool flag = true;
		if (SklepSkrEven.kupioneRekl == flag)
		{
			SklepSkrEven.kupioneRekl = false;
			ReklWylaczone = true;
			WylaczReklamyF();
		}
		if (SklepSkrEven.sprawdz == flag)
		{
			SklepSkrEven.sprawdz = false;
			// Only the first raised zakup flag is handled each time sprawdz fires. Any others stay
			// set until sprawdz is raised again.
			if (SklepSkrEven.zakup1 == flag)
			{
				SklepSkrEven.zakup1 = false;
				Zakupione(1);
			}
			else if (SklepSkrEven.zakup2 == flag)
			{
				SklepSkrEven.zakup2 = false;
				Zakupione(2);
			}
			else if (SklepSkrEven.zakup3 == flag)
			{
				SklepSkrEven.zakup3 = false;
				Zakupione(3);
			}
			else if (SklepSkrEven.zakup4 == flag)
			{
				// Remove-ads stops future banners. Zakupione(4) shows the panel but adds no coins.
				SklepSkrEven.zakup4 = false;
				ReklWylaczone = true;
				Zakupione(4);
			}
		}
	}
	
	public virtual void WylaczReklamyF()
	{
		AdMobAndroid.destroyBanner();
		SchowajPanelNaBaner();
	}
	
	/// <summary>
	/// Does nothing until the store check has set JestOk. Ids outside 1–4 are ignored.
	/// </summary>
	public virtual void Kupuje(int id)
	{
		bool flag = true;
		if (JestOk == flag)
		{
			if (id == 4)
			{
				GoogleIAB.purchaseProduct(idSting4, "payload that gets stored and returned");
			}
			else if (id == 1)
			{
				GoogleIAB.purchaseProduct(idSting1, "payload that gets stored and returned");
			}
			else if (id == 2)
			{
				GoogleIAB.purchaseProduct(idSting2, "payload that gets stored and returned");
			}
			else if (id == 3)
			{
				GoogleIAB.purchaseProduct(idSting3, "payload that gets stored and returned");
			}
		}
	}
	
	/// <summary>
	/// Coin packs add 2000, 12000 or 50000 to OrgSkr.TotalCoins and save the new total under
	/// "TotalCoins".
	/// </summary>
	public virtual void Zakupione(int id)
	{
		PanelZakuObj.SetActive(true);
		PanelZakuObj.SendMessage("WysIn", id);
		if (id == 1)
		{
			OrgSkr.TotalCoins = OrgSkr.TotalCoins + 2000f;
			Save.SaveFloat("TotalCoins", OrgSkr.TotalCoins);
		}
		else if (id == 2)
		{
			OrgSkr.TotalCoins = OrgSkr.TotalCoins + 12000f;
			Save.SaveFloat("TotalCoins", OrgSkr.TotalCoins);
		}
		else if (id == 3)
		{
			OrgSkr.TotalCoins = OrgSkr.TotalCoins + 50000f;
			Save.SaveFloat("TotalCoins", OrgSkr.TotalCoins);
		}
	}
	
	/// <summary>
	/// Each pass reacts to one-shot flags from the ad listener, removes the banner on screen 4, and
	/// asks for a banner on screen 5 when none is showing. It then waits 0.5 s and starts itself
	/// again through Przkaz1 and Przkaz2. A pass that asks for a banner takes about 1.5 s.
	/// </summary>
	public virtual IEnumerator RazNaJAkisCzas()
	{
		bool flag = true;
		if (AdMobList.JestBaner == flag && !ReklWylaczone)
		{
			AdMobList.JestBaner = false;
			WysunPanelNaBaner();
		}
		if (AdMobList.BylKlik == flag)
		{
			AdMobList.BylKlik = false;
		}
		if (OrgSkr.Podstrona == 4)
		{
			AdMobAndroid.destroyBanner();
			SchowajPanelNaBaner();
		}
		if (OrgSkr.Podstrona == 5 && !WyswietlamBaner && !poczekaj && !ReklWylaczone)
		{
			// poczekaj marks the one-second wait so that no second request starts while it lasts.
			poczekaj = true;
			yield return new WaitForSeconds(1f);
			poczekaj = false;
			if (!ReklWylaczone)
			{
				AdMobAndroid.createBanner(AdMobAndroidAd.phone320x50, AdMobAdPlacement.TopCenter);
				WysunPanelNaBaner();
			}
		}
		// The close-ads button is hidden while WybrStr is 2 and shown on other screens, but only
		// while a banner is up.
		if (MenuSkr.WybrStr == 2 && WyswietlamBaner == flag && BtnWylacz.activeSelf == flag)
		{
			BtnWylacz.SetActive(false);
		}
		else if (MenuSkr.WybrStr != 2 && WyswietlamBaner == flag && !BtnWylacz.activeSelf)
		{
			BtnWylacz.SetActive(true);
		}
		yield return new WaitForSeconds(0.5f);
		Przkaz1();
	}
	
	public virtual void Przkaz1()
	{
		Przkaz2();
	}
	
	public virtual void Przkaz2()
	{
		StartCoroutine_Auto(RazNaJAkisCzas());
	}
	
	public virtual void ChartB()
	{
	}
	
	/// <summary>
	/// Moves the three anchored panels and the logo down so the top banner does not cover them, and
	/// records that a banner is showing.
	/// </summary>
	public virtual void WysunPanelNaBaner()
	{
		PanelLT.relativeOffset.y = -0.09f;
		PanelRT.relativeOffset.y = -0.09f;
		PanelST.relativeOffset.y = -0.09f;
		Logo.localPosition = new Vector3(-2.189762f, 2.18872f, 0.06687012f);
		BtnWylacz.SetActive(true);
		WyswietlamBaner = true;
	}
	
	/// <summary>
	/// Undoes WysunPanelNaBaner and also removes the banner itself.
	/// </summary>
	public virtual void SchowajPanelNaBaner()
	{
		PanelLT.relativeOffset.y = 0f;
		PanelRT.relativeOffset.y = 0f;
		PanelST.relativeOffset.y = 0f;
		Logo.localPosition = new Vector3(-2.234305f, 2.233258f, 0.06687012f);
		BtnWylacz.SetActive(false);
		WyswietlamBaner = false;
		AdMobAndroid.destroyBanner();
	}
	
	public bool ReklWylaczone;
	
	public bool JestOk;
	
	public GoogleIABEventListener SklepSkrEven;
	
	public UIAnchor PanelLT;
	
	public UIAnchor PanelRT;
	
	public UIAnchor PanelST;
	
	public Transform Logo;
	
	public GameObject BtnWylacz;
	
	public AdMobAndroidEventListener AdMobList;
	
	public GameObject PanelZakuObj;
	
	private string idSting1;
	
	private string idSting2;
	
	private string idSting3;
	
	private string idSting4;
	
	public bool test;
	
	public bool test2;
	
	public bool poczekaj;
	
	public bool WyswietlamBaner;
	
	public Org OrgSkr;
	
	public ObslMenu MenuSkr;
	
	public bool WyjscieExit;
	
	public GameObject PanelExit;
	
	public panExir PExitSk;
	
	public GameObject btnAchv;
	
	public GameObject btnLead;
	
	public GameObject btnSound;
	
	public GameObject btnMusic;
	
	public GameObject btnShareF;
}
