/*
 * Runs one floor: Awake caches the script of every hazard, coin pack and extra object and switches
 * those objects off. Each frame, Update calls Reset, Wylacz and SprawdzajCzyBonus. Reset and
 * Wylacz do nothing until their request flags resetGlob and wylacz are true, and each clears its
 * own flag, so one request turns the flagged features on (re-arming their scripts) or off exactly
 * once. The feature flags decide what Reset shows, and Wylacz clears them again. SprawdzajCzyBonus
 * compares the coin counter with the floor-touched flag and either grants a bonus or zeroes
 * Org.EcxNal.
 */
public class RoomController : UnityEngine.MonoBehaviour
{
    public float dlugosc;
    public bool resetGlob, reset, wylacz, Meble, Wanna, Policja, BBabcia, Kasa, Lodowka, Laser, Magnez, Halk, podlogaDotknieta, bonus, dawaj, skucha, RakietaZ, RakietaF, Rekord, Kasyno, KasynoSkr, PrzedKasyno, PolSkrz;
    public UnityEngine.GameObject[] ObjCos, ObjCosLod, ObjLaser;
    /// <summary>
    /// Filled in Awake from the GameObjects at the same index, so each entry here belongs to the
    /// object at that index in ObjCos, ObjCosLod or ObjLaser.
    /// </summary>
    public Cos[] ObjCosS, ObjCosSLod, ObjLaserS;
    public UnityEngine.GameObject[] Babcia;
    public BabciaN[] BabciaSkr;
    public UnityEngine.GameObject[] Polic;
    public PoliceOfficer[] PoliSkr;
    public UnityEngine.GameObject[] MonPack;
    public moneyPack[] MonPackSkr;
    public UnityEngine.Transform objElem;
    public UnityEngine.GameObject[] Obiekt, HomerObj, bonusEx, KasynoObj;
    public UnityEngine.GameObject MebleObj, WannaObj, PolicjaObj, BBabciaObj, KasaObj, LodowkaObj, LaserObj, MagnezObj, HalkObj, TlaObj, RakietaZObj, RakietaFObj, RekordObj, PrzedKasynoObj, PolStrzObj, KasynoObjX;
    public Cos HalkSkr;
    public tk2dSprite HalkSkrSpr;
    public tk2dTextMesh NumrText, rekordText;
    public UnityEngine.Transform MonKont;
    public int IdPietro, kasynoNr;
    public bonusP[] bonusExS;

    /// <summary>
    /// LiczbaMonet holds a pack's coin count. LiczbaMonetTemp is the working counter that Reset
    /// refills from it and that SprawdzajCzyBonus treats as cleared at zero or below.
    /// </summary>
    public float IloscMonet = 0, LiczbaMonet = 0, LiczbaMonetTemp = 0;
    public float pozBonus = 0;

    public virtual void Awake()
    {
      // This value survives only when there is no money pack; otherwise the pack loop below
      // overwrites it.
      LiczbaMonetTemp = 100;

      if (ObjCos.Length > 0) {
        ObjCosS = new Cos[ObjCos.Length];
        for (int I = 0; I <= ObjCos.Length-1; I++) {
          ObjCosS[I] = (Cos) ObjCos[I].GetComponent(typeof(Cos));
          ObjCos[I].SetActive(false);
          // Feature flags are cleared in these loops only when their array is non-empty, so an
          // empty array leaves the flag as set in the inspector.
          Wanna = false;
        }
      }

      if (ObjCosLod.Length > 0) {
        ObjCosSLod = new Cos[ObjCosLod.Length];
        for (int I2 = 0; I2 <= ObjCosLod.Length-1; I2++) {
          ObjCosSLod[I2] = (Cos) ObjCosLod[I2].GetComponent(typeof(Cos));
          ObjCosLod[I2].SetActive(false);
          Wanna = false;
        }
      }

      if (ObjLaser.Length > 0) {
        ObjLaserS = new Cos[ObjLaser.Length];
        for (int I3 = 0; I3 <= ObjLaser.Length-1; I3++) {
          ObjLaserS[I3] = (Cos) ObjLaser[I3].GetComponent(typeof(Cos));
          ObjLaser[I3].SetActive(false);
          Wanna = false;
        }
      }

      if (Babcia.Length > 0) {
        BabciaSkr = new BabciaN[Babcia.Length];
        for (int I4 = 0; I4 <= Babcia.Length-1; I4++) {
          BabciaSkr[I4] = (BabciaN) Babcia[I4].GetComponent(typeof(BabciaN));
          Babcia[I4].SetActive(false);
          BBabcia = false;
        }
      }

      if (Polic.Length > 0) {
        PoliSkr = new PoliceOfficer[Polic.Length];
        for (int I5 = 0; I5 <= Polic.Length-1; I5++) {
          PoliSkr[I5] = (PoliceOfficer) Polic[I5].GetComponent(typeof(PoliceOfficer));
          Polic[I5].SetActive(false);
          Policja = false;
        }
      }

      if (MonPack.Length > 0) {
        MonPackSkr = new moneyPack[MonPack.Length];
        for (int I6 = 0; I6 <= MonPack.Length-1; I6++) {
          MonPackSkr[I6] = (moneyPack) MonPack[I6].GetComponent(typeof(moneyPack));
          // Each pass overwrites rather than adds, so the last pack's Obiekty length wins: packs
          // of 8 and 12 coins give LiczbaMonet 12.
          LiczbaMonet = MonPackSkr[I6].Obiekty.Length;
          LiczbaMonetTemp = LiczbaMonet;
          MonPack[I6].SetActive(false);
        }
      }

      if (HomerObj.Length > 0) {
        for (int I7 = 0; I7 <= HomerObj.Length-1; I7++) {
          HomerObj[I7].SetActive(false);
        }
      }

      if (HalkObj != null) {
        HalkSkrSpr = (tk2dSprite) HalkObj.GetComponent(typeof(tk2dSprite));
      }
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
      // A pending reset runs before a pending switch-off, so if both flags are set in the same
      // frame the floor is shown and then hidden. A new Wylacz coroutine starts every frame but
      // returns at once unless wylacz is true.
      Reset();
      StartCoroutine(Wylacz());
      SprawdzajCzyBonus();
    }

    public virtual void Reset()
    {
      if (resetGlob) {
        // Refills the coin counter so the bonus check starts over. With no money packs,
        // LiczbaMonet stays 0, which already passes the cleared test.
        LiczbaMonetTemp = LiczbaMonet;

        // Puts objElem at this room's local position and then forces its x to 0; the casino prefab
        // below spawns at objElem.
        objElem.localPosition = transform.localPosition;
        UnityEngine.Vector3 elemPos = objElem.localPosition;
        elemPos.x = 0;
        objElem.localPosition = elemPos;

        podlogaDotknieta = false;
        resetGlob = false;

        bonus = skucha = podlogaDotknieta = false;

        if (TlaObj != null) TlaObj.SetActive(true);
        // Only one rocket is shown: RakietaZ wins, and RakietaF is used only when RakietaZ is
        // false or its object is missing.
        if (RakietaZ && RakietaZObj != null) RakietaZObj.SetActive(true); else if (RakietaF && RakietaFObj != null) RakietaFObj.SetActive(true);
        if (PrzedKasyno && PrzedKasynoObj != null) PrzedKasynoObj.SetActive(true);

        if (PolSkrz && PolStrzObj != null) {
          PolStrzObj.SetActive(true);
          // x falls between -1.4 and 1.2. A positive x sets the y rotation to -180, and zero or
          // negative sets it to 0, so 0.5 and -0.3 face opposite ways.
          float LosujStrz = UnityEngine.Random.Range(-1.4f, 1.2f);

          UnityEngine.Vector3 strzPos = PolStrzObj.transform.localPosition;
          strzPos.x = LosujStrz;
          PolStrzObj.transform.localPosition = strzPos;

          if (!(LosujStrz <= 0)) {
            UnityEngine.Vector3 strzRot = PolStrzObj.transform.localEulerAngles;
            strzRot.y = -180;
            PolStrzObj.transform.localEulerAngles = strzRot;
          } else {
            UnityEngine.Vector3 strzRot = PolStrzObj.transform.localEulerAngles;
            strzRot.y = 0;
            PolStrzObj.transform.localEulerAngles = strzRot;
          }
        }

        if (Kasyno && KasynoSkr) {
          // kasynoNr must be a valid index into KasynoObj. The instance is parented to objElem,
          // and Wylacz destroys the one held in KasynoObjX.
          KasynoObjX = UnityEngine.Object.Instantiate(KasynoObj[kasynoNr], objElem.position, objElem.rotation) as UnityEngine.GameObject;
          KasynoObjX.transform.parent = objElem;
        }

        if (Magnez && MagnezObj != null) MagnezObj.SetActive(true);

        if (Meble) {
          if (MebleObj != null) MebleObj.SetActive(true);
          // Each object is activated before reset is set on its cached Cos script, which relies on
          // Awake having filled ObjCosS in the same order.
          if (ObjCos.Length > 0) {
            for (int I = 0; I <= ObjCos.Length-1; I++) {
              ObjCos[I].SetActive(true);
              ObjCosS[I].reset = true;
            }
          }
        }

        if (Halk && HalkObj != null) {
          HalkObj.SetActive(true);
          HalkSkr.reset = true;
          if (Org.HalkMagnez) HalkSkrSpr.SetSprite(82); else HalkSkrSpr.SetSprite(205);
        }

        if (Lodowka) {
          if (LodowkaObj != null) LodowkaObj.SetActive(true);
          if (ObjCosLod.Length > 0) {
            for (int I8 = 0; I8 <= ObjCosLod.Length-1; I8++) {
              ObjCosLod[I8].SetActive(true);
              ObjCosSLod[I8].reset = true;
            }
          }
        }

        if (Laser) {
          if (LaserObj != null) LaserObj.SetActive(true);
          if (ObjLaser.Length > 0) {
            for (int I9 = 0; I9 <= ObjLaser.Length-1; I9++) {
              ObjLaser[I9].SetActive(true);
              ObjLaserS[I9].reset = true;
            }
          }
        }

        if (Wanna) {
          if (WannaObj != null) WannaObj.SetActive(true);
          if (Obiekt.Length > 0) {
            for (int I10 = 0; I10 <= Obiekt.Length-1; I10++) {
              // SendMessage requires a receiver by default, so every Obiekt needs a component with
              // a Reset method or Unity logs an error.
              Obiekt[I10].SendMessage("Reset");
            }
          }
        }

        if (Policja) {
          if (PolicjaObj != null) PolicjaObj.SetActive(true);
          if (Polic.Length > 0) {
            for (int I11 = 0; I11 <= Polic.Length-1; I11++) {
              PoliSkr[I11].reset = true;
              Polic[I11].SetActive(true);
            }
          }
        }

        if (BBabcia) {
          if (BBabciaObj != null) BBabciaObj.SetActive(true);
          if (Babcia.Length > 0) {
            for (int I12 = 0; I12 <= Babcia.Length-1; I12++) {
              Babcia[I12].SetActive(true);
              BabciaSkr[I12].reset = true;
            }
          }
        }

        if (Kasa) {
          if (KasaObj != null) KasaObj.SetActive(true);
          if (MonKont != null) {
            // Moves the coin container to a random x between -1.02 and 0.98 on every reset with
            // Kasa set.
            float losujMonety = UnityEngine.Random.Range(-1.02f, 0.98f);

            UnityEngine.Vector3 kontPos = MonKont.localPosition;
            kontPos.x = losujMonety;
            MonKont.localPosition = kontPos;
          }

          LiczbaMonetTemp = LiczbaMonet;

          if (MonPack.Length > 0) {
            for (int I124 = 0; I124 <= MonPack.Length-1; I124++) {
              MonPackSkr[I124].reset = true;
              MonPack[I124].SetActive(true);
            }
          }
        }

        // HomerObj entries are shown and sent Reset on every reset, whatever the feature flags
        // say.
        if (HomerObj.Length > 0) {
          for (int I13 = 0; I13 <= HomerObj.Length-1; I13++) {
            HomerObj[I13].SetActive(true);
            HomerObj[I13].SendMessage("Reset");
          }
        }

        if (NumrText != null) {
          // Floors are numbered from 1 on screen: IdPietro 0 shows "1".
          NumrText.text = (IdPietro + 1).ToString();
          NumrText.Commit();
        }

        if (Rekord && RekordObj != null) {
          RekordObj.SetActive(true);
          rekordText.text = (IdPietro + 1).ToString();
          rekordText.Commit();

          // PrzedKasynoObj and rekordText are used without null checks here, so a Rekord floor
          // needs both assigned.
          if (PrzedKasynoObj.activeSelf) PrzedKasynoObj.SetActive(false);
        }
      }
    }

    /// <summary>
    /// Handles one wylacz request: clears the feature flags so the next Reset shows only what is
    /// flagged again, hides their objects and destroys the casino instance. It is a coroutine only
    /// so the Wanna branch can wait before hiding WannaObj.
    /// </summary>
    public virtual System.Collections.IEnumerator Wylacz()
    {

      if (wylacz) {
        wylacz = false;
        bonus = podlogaDotknieta = RakietaZ = RakietaF = false;

        if (RakietaZObj != null) {
          if (RakietaZObj.activeSelf) RakietaZObj.SetActive(false);
          // RakietaFObj is checked only when RakietaZObj is assigned, so the two must be assigned
          // together.
          if (RakietaFObj.activeSelf) RakietaFObj.SetActive(false);
        }

        if (Rekord) Rekord = false;
        if (RekordObj != null && RekordObj.activeSelf) RekordObj.SetActive(false);

        if (PrzedKasyno) {
          PrzedKasyno = false;
          if (PrzedKasynoObj != null) PrzedKasynoObj.SetActive(false);
        }

        if (Kasyno) {
          Kasyno = false;
          if (KasynoSkr) {
            UnityEngine.Object.Destroy(KasynoObjX);
            KasynoObjX = null;
          }
        }

        if (TlaObj != null) TlaObj.SetActive(false);

        if (Halk) {
          Halk = false;
          if (HalkObj != null) HalkObj.SetActive(false);
        }
        if (PolSkrz && PolStrzObj != null) {
          PolSkrz = false;
          PolStrzObj.SetActive(false);
        }
        if (Magnez) {
          Magnez = false;
          if (MagnezObj != null) MagnezObj.SetActive(false);
        }
        if (Kasa) {
          Kasa = false;
          if (KasaObj != null) KasaObj.SetActive(false);
        }

        if (HomerObj.Length > 0) {
          for (int I = 0; I <= HomerObj.Length-1; I++) {
            HomerObj[I].SetActive(false);
          }
        }

        if (Laser && LaserObj != null) {
          Laser = false;
          LaserObj.SetActive(false);
        }

        // Meble, Lodowka and Laser are cleared only when their object is assigned; if the object
        // is missing, the flag stays set.
        if (Meble && MebleObj != null) {
          Meble = false;
          MebleObj.SetActive(false);
        }

        if (Lodowka && LodowkaObj != null) {
          Lodowka = false;
          LodowkaObj.SetActive(false);
        }

        if (BBabcia) {
          if (Babcia.Length > 0) {
            for (int I2 = 0; I2 <= Babcia.Length-1; I2++) {
              Babcia[I2].SetActive(false);
            }
          }
          BBabcia = false;
        }

        if (Policja) {
          Policja = false;
          if (Polic.Length > 0) {
            for (int I3 = 0; I3 <= Polic.Length-1; I3++) {
              Polic[I3].SetActive(false);
            }
          }
        }

        // This branch runs only when MebleObj is assigned. It sends Wylacz to each non-null Obiekt
        // and waits 0.1 s before hiding WannaObj, which must then be assigned.
        if (Wanna && MebleObj != null) {
          Wanna = false;
          if (Obiekt.Length > 0) {
            for (int I4 = 0; I4 <= Obiekt.Length-1; I4++) {
              if (Obiekt[I4] != null) Obiekt[I4].SendMessage("Wylacz");
            }
          }
          yield return new UnityEngine.WaitForSeconds(0.1f);
          WannaObj.SetActive(false);
        }
      }
    }

    public virtual void SprawdzajCzyBonus()
    {

      // Grants the bonus when the counter is at or below zero, the floor was not touched, MebleObj
      // exists and dawaj is true. The bonus flag then blocks it until Reset clears that flag.
      if (LiczbaMonetTemp <= 0 && podlogaDotknieta == false && bonus == false && MebleObj != null && dawaj) {
        bonus = true;
        Bonus();
      }
      // Touching the floor while coins remain and no bonus was given zeroes Org.EcxNal; skucha
      // limits this to once per reset.
      if (skucha == false && podlogaDotknieta && !(LiczbaMonetTemp <= 0) && bonus == false) { 
        skucha = true;
        Org.EcxNal = 0;
      }
    }

    public virtual void Bonus()
    {
      // EcxNal climbs to 5 and then wraps to 1 (4 becomes 5, 5 becomes 1). BExcelId alternates
      // between 0 and 1, so bonusEx needs at least two entries.
      if (Org.EcxNal < 5) Org.EcxNal++; else Org.EcxNal = 1;
      if (Org.BExcelId < 1) Org.BExcelId++; else Org.BExcelId = 0;

      // The bonus object gets a height 0.8 below this room: at y = 10 it is sent 9.2 through the D
      // message.
      pozBonus = transform.position.y - 0.8f;
      bonusEx[Org.BExcelId].SetActive(true);
      bonusEx[Org.BExcelId].SendMessage("D", pozBonus);
      // With dawaj false, SprawdzajCzyBonus grants no further bonus.
      dawaj = false;
    }
}
