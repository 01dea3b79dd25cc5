/*
 * Runs the casino room. Inspector flags trigger a reset or a shutdown. While IsInside is set, the
 * seconds spent inside are counted, and on exit completion and time awards are written to Org.
 * OpenSafe opens the safe and then retracts the Guma objects one by one.
 */
using UnityEngine;
using System.Collections;

public class KasynoS : MonoBehaviour 
{
		public bool reset;
		public bool wylacz;

		public GameObject[] Zarowki;
		public zarowka[] ZarokwiSkr;

		public GameObject[] KulZeton;
		kulSciana[] KulZetonSkr;

		public GameObject[] Atom;
		KulkAtom[] AtomSkr;

		public wlacznikKulki BallSwitchComponent;
		public WylacznikUlki BallSwitchAltComponent;

		public float ZarowkiLiczb;
		public float BulbsBroken;

		public GameObject sejfKasyno;
		public bool rozbitySejf;
		public GameObject[] GumaObj;
	    public Guma[] GumaSkr;

	    public bool IsInside;
	    public bool Wychodze;

	    public int TotalCount;
	    public int IloscDoRozw;

	    public bool IsBusy;
	    public int timeS;

	    public GameObject OrgObj;
	    public Org OrgSkr;

	    
	    /// <summary>
	    /// Looks Org up by object name, so a GameObject called "Org" must exist when this wakes.
	    /// </summary>
	    void Awake()
	    {
	    	OrgObj = GameObject.Find("Org");
	    	OrgSkr = OrgObj.GetComponent(typeof(Org)) as Org;

	        ZarowkiLiczb = Zarowki.Length;
	        KulZetonSkr = new kulSciana[KulZeton.Length];
	        for (int i = 0; i <= KulZeton.Length - 1; i++)
	            KulZetonSkr[i] = KulZeton[i].GetComponent(typeof(kulSciana)) as kulSciana;
	       
	        // The chip count doubles as the goal that Resetowane copies into IloscDoRozw.
	        TotalCount = KulZeton.Length;
	    }

	    void Update()
	    {
	        if (reset == true)
	        {
	            reset = false;
	            Resetowane();
	        }
	        if (wylacz == true)
	        {
	            wylacz = false;
	            Disable();
	        }

	        // A coroutine is started every frame while inside; CzasLicze's IsBusy guard makes
	        // timeS rise about once per second, so 10 s inside gives roughly 10.
	        if (IsInside == true)
	            StartCoroutine(CzasLicze());


	        if (Wychodze == true)
	        {
	            Wychodze = false;
	            OnExit();
	        }
	    }

	    void OnExit()
	    {
	        if (IloscDoRozw == 0 && !OrgSkr.CasClear && rozbitySejf == true && timeS < 6 )
	        	OrgSkr.CasinoFast = true;
	        if (IloscDoRozw == 0 && !OrgSkr.CasClear && rozbitySejf == true )
	        	OrgSkr.CasClear = true;

	        // For example, a stay that ends at timeS 31 marks the casino as a long visit.
	        if (timeS > 30 )
	            OrgSkr.CasinoLong = true;

	        
	    }


	    IEnumerator CzasLicze()
	    {
	        if (IsInside == true && !IsBusy)
	        {
	            timeS++;
	            IsBusy = true;
	            yield return new WaitForSeconds(1);
	            IsBusy = false;
	           
	        }
	    }

	    /// <summary>
	    /// Arrays are walked in parallel, so GumaSkr, ZarokwiSkr and KulZetonSkr must be at least
	    /// as long as GumaObj, Zarowki and KulZeton.
	    /// </summary>
	    void Resetowane()
	    {
	        IsBusy = false;
	        IsInside = false;
	        Wychodze = false;
	        timeS = 0;
	    
	        IloscDoRozw = TotalCount;

	        if (GumaObj.Length > 0)
            for (int i = 0; i <= GumaObj.Length - 1; i++)
            {
                // Tarcza.scale is copied, edited and written back so that only x and y change.
                Vector3 scale = GumaSkr[i].Tarcza.scale;
                scale.x = 2;
                scale.y = 2;
                GumaSkr[i].Tarcza.scale = scale;
                GumaSkr[i].MyKol.enabled = true;
            }
	            

	            for (int i = 0; i <= Zarowki.Length - 1; i++)
                {
                    ZarokwiSkr[i].rozbity = false;
                    ZarokwiSkr[i].Bulb.SetActive(true);
                }

	        for (int i = 0; i <= KulZeton.Length - 1; i++)
	        {
	            KulZeton[i].gameObject.SetActive(true);
	            // Each chip returns to 3 lives with only its first Rzeton sprite shown.
	            KulZetonSkr[i].life = 3;
	            KulZetonSkr[i].Rzeton1.SetActive(true);
	            KulZetonSkr[i].Rzeton2.SetActive(false);
	            KulZetonSkr[i].Rzeton3.SetActive(false);
	            KulZetonSkr[i].Rzeton4.SetActive(false);
	        }

	        for (int i = 0; i <= Atom.Length - 1; i++)
	            Atom[i].SetActive(true);

	        BallSwitchComponent.wlaczony = false;
	        BallSwitchAltComponent.wlaczony = false;
	        BulbsBroken = 0;
	        rozbitySejf = false;
	        sejfKasyno.animation.Play("sejfReset");
	    }

	    /// <summary>
	    /// Deactivating the object also stops any running coroutines, including CzasLicze, so IsBusy is
	    /// cleared first for the count to go on when the object is shown again.
	    /// </summary>
	    void Disable()
	    {
	        BulbsBroken = 0;
	        IsBusy = false;
	        gameObject.SetActive(false);
	    }


	    IEnumerator OpenSafe()
	    {

	        OrgSkr.ZdobKasyno++;
	        rozbitySejf = true;

	        print("oooo");
	        sejfKasyno.animation.Play("sejfAnimm");
	        yield return new WaitForSeconds(3f);
	        // After the 3 s safe animation, each Guma loses its collider and is sent Chowak, 0.2 s
	        // apart.
	        if (GumaObj.Length > 0)
	        {
	            for (int x = 0; x <= GumaObj.Length - 1;x++)
	            {
	                yield return new WaitForSeconds(0.2f);
	                GumaSkr[x].MyKol.enabled = false;
	                GumaObj[x].SendMessage("Chowak");

	            }
	        }

	       
	    }
}
