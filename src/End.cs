/*
 * Runs the end-of-run summary. Setting przelicz makes Update start Przeliczanie, which saves any
 * new floor or score record, adds this run's score and coins to the saved totals, and counts the
 * coin label up with iTween. iTween's completion callbacks then chain Dalej1,
 * ObliczanieDestruction and Dalej3. These show the floor reached, count the destruction score
 * while ObliczPunktySkale fills the level bar and raises the level, and finally pop the record
 * badges. The przeliczam flag stays true for the whole chain, so Update leaves the coin label
 * alone until it ends.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class End : MonoBehaviour
{
    public GameObject gameCentObj;
    public Org OrgS;
    public float TotalScoreD;
    public float HigfFlrAch;
    public float rekordScore;
    public UILabel HFlrAchLebStats;
    public UILabel TScoreDlebStats;
    [NonSerialized]
    public static float DestructScore;
    [NonSerialized]
    public static float CollectedCoins;
    public float TempLewelExpr = 0;
    public float TempDestructScore;
    public float TempTotalDestruct;
    public float TempTotalCoins;
    public bool przelicz = false;
    public UILabel LebDestruct;
    public UILabel LebCons;
    public UILabel TotalLebCons;
    public UILabel lebExp;
    public UILabel lebFloor;
    public GameObject DestructObj;
    public GameObject Flore;
    public UIFilledSprite lewelPrel;
    public GameObject Record1;
    public GameObject Record2;
    public GameObject CoinKont;
    public GameObject DestrKont;
    public GameObject FloorKont;
    public GameObject CaloscKont;
    /// <summary>
    /// Cumulative thresholds, one per level, filled in Start. Level n starts at n * 2000 lifetime
    /// destruction points.
    /// </summary>
    public float[] lewelExpVal;
    /// <summary>
    /// Last whole value shown by a counter. value1 and value2 both use it, so each reacts only when
    /// the rounded-up tween value changes.
    /// </summary>
    public float x;
    public float z;
    public GameObject AusioS;
    public AudioClip audio1;
    public AudioClip rekordAudio;
    public AudioClip ExpAudio;
    public AudioClip tadatada;
    public AudioClip fju;
    public AudioClip ChlipA;
    public AudioClip BongA;
    public AudioClip Melodia;
    public AudioClip rekordHit;
    public float coinSound;
    /// <summary>
    /// Coin total before this summary began, so x - coinPcz is the amount collected in the run.
    /// </summary>
    public float coinPcz;
    public bool rekordScoreFlaga;
    public bool rekordFloorFlaga;
    public float skala = 0;
    public GameObject partikle1;
    public GameObject partikle2;
    public GameObject whiteKolo;
    public GameObject whiteOkrag;
    public Transform SpamPartikle;
    /// <summary>
    /// True while the summary chain runs. It stops Update from overwriting the animated count with
    /// the already-raised coin total.
    /// </summary>
    public bool przeliczam = false;
    public bool zapytajORate;
    public float totalScore;
    public UILabel tScoreStatLebel;
    public GameObject AndrObj;

    public virtual void Start()
    {
        float i = 0f;
        // Each threshold is 2000 above the one before, so a 4-element array becomes 0, 2000, 4000,
        // 6000.
        for (int n = 0; n <= lewelExpVal.Length - 1; ++n)
        {
            lewelExpVal[n] = i;
            i += 2000;
         
        }
        TotalLebCons.text = OrgS.TotalCoins.ToString();
        Record1.SetActive(false);
        Record2.SetActive(false);
        DestrKont.SetActive(false);
        FloorKont.SetActive(false);
        CoinKont.SetActive(true);
        whiteKolo.SetActive(false);
        whiteOkrag.SetActive(false);
        
        // Stored records and lifetime totals are loaded here so the stats labels and the record
        // checks start from saved values.
        rekordScore = Load.LoadFloat("rekordScore");
        HigfFlrAch = Load.LoadFloat("HigfFlrAch");
        przeliczam = false;
     
        TotalScoreD = Load.LoadFloat("TotalScoreD");
        zapytajORate = Load.LoadBool("zapytajORate");
        totalScore = Load.LoadFloat("totalScore");
     
        HFlrAchLebStats.text = HigfFlrAch.ToString();
        TScoreDlebStats.text = rekordScore.ToString();
        tScoreStatLebel.text = totalScore.ToString();
    }

    public virtual void Update()
    {
        if (przelicz)
        {
            // The flag is cleared before the coroutine starts, so one request runs the summary
            // only once.
            przelicz = false;
            StartCoroutine_Auto(Przeliczanie());
        }
        if (!przeliczam)
           TotalLebCons.text = OrgS.TotalCoins.ToString();
    }

    public virtual IEnumerator Przeliczanie()
    {
        Org.PodwajaczKasy = false;
        przeliczam = true;
        Record1.SetActive(false);
        Record2.SetActive(false);
        whiteKolo.SetActive(false);
        whiteOkrag.SetActive(false);
        FloorKont.SetActive(false);
        DestrKont.SetActive(false);
        Vector3 kontPoz = CoinKont.transform.localPosition;
        kontPoz.y = 0.2f;
        CoinKont.transform.localPosition = kontPoz;
        // A record is written only when this run beats it. The flags delay the badge animation
        // until Dalej3.
        if (rekordScore < DestructScore)
        {
            rekordScoreFlaga = true;
            rekordScore = DestructScore;
            Save.SaveFloat("rekordScore", rekordScore);
            TScoreDlebStats.text = rekordScore.ToString();
        }
        if (HigfFlrAch < OrgS.FloorAchivd)
        {
           
            rekordFloorFlaga = true;
            HigfFlrAch = OrgS.FloorAchivd;
            Save.SaveFloat("HigfFlrAch", HigfFlrAch);
            HFlrAchLebStats.text = HigfFlrAch.ToString();
        }
        totalScore += DestructScore;
        Save.SaveFloat("totalScore", totalScore);
        tScoreStatLebel.text = totalScore.ToString();
        // The old lifetime total and this run's score are kept before TotalScoreD grows.
        // ObliczanieDestruction then counts from the old total up to the new one.
        TempDestructScore = DestructScore;
        TempTotalDestruct = TotalScoreD;
        TotalScoreD += DestructScore;
        Save.SaveFloat("TotalScoreD", TotalScoreD);
        DestructScore = 0;
        TempLewelExpr = OrgS.YourLevel;
        TotalLebCons.text = OrgS.TotalCoins.ToString();
        coinSound = 0;
        coinPcz = OrgS.TotalCoins;
        CoinKont.SetActive(true);
        // Target of the coin count-up. It is computed before TotalCoins is raised, so the tween
        // runs from the old total to the new one.
        TempTotalCoins = OrgS.TotalCoins + CollectedCoins;
        CoinKont.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
        iTween.ScaleTo(CoinKont, new Hashtable {{"y",1},{"x",1},{"z",1},{"time",0.2f},{"islocal",true},{"easetype","easeInOutCubic"},{"ignoretimescale",true}});
        audio.clip = fju;
        audio.pitch = 1;
        audio.Play();
        yield return new WaitForSeconds(0.3f);
        // The duration grows with the haul: 250 coins take 0.5 + 250/500 = 1 second. value1 runs
        // on each step and Dalej1 runs when the tween finishes.
        iTween.ValueTo(gameObject, new Hashtable {{"from",OrgS.TotalCoins},{"to",TempTotalCoins},{"time",0.5f+CollectedCoins/500},{"onupdate","value1"},{"oncomplete","Dalej1"}});
        // The real total is raised at once while the label catches up through value1, which is why
        // przeliczam blocks Update's refresh.
        OrgS.TotalCoins = OrgS.TotalCoins + CollectedCoins;
        CollectedCoins = 0;
        lewelPrel.fillAmount = skala;
    }

    public virtual void value1(float i)
    {
        // Rounding up and comparing with x limits label updates and tick sounds to whole-number
        // changes.
        float n = Mathf.Ceil(i);
        if (x!=n)
        {
            x = n;
            TotalLebCons.text = Convert.ToString(x);
            PlaySound1(x);
            LebCons.text = Convert.ToString(x - coinPcz);
        }
    }

    public virtual void PlaySound1(float i)
    {
        audio.clip = audio1;
        coinSound = TempTotalCoins - coinPcz;
        // Pitch rises with progress. With coinPcz 100 and a target of 200, a count of 150 gives 50
        // / (100 / 1.5) = 0.75 and 200 gives 1.5. With no coins gained, pitch is a flat 1.5.
        audio.pitch = coinSound > 0 ? (i - coinPcz) / (coinSound / 1.5f) : 1.5f;
        audio.Play();
    }

    public virtual IEnumerator Dalej1()
    {
        yield return new WaitForSeconds(0.6f);
        CoinKont.SetActive(false);
        FloorKont.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
        FloorKont.SetActive(true);
        lebFloor.text = OrgS.FloorAchivd.ToString();
        iTween.ScaleTo(FloorKont, new Hashtable {{"y",1},{"x",1},{"z",1},{"time",0.4f},{"islocal",true},{"easetype","easeInOutCubic"},{"ignoretimescale",true}});
       
        audio.clip = fju;
        audio.pitch = 1.2f;
        audio.Play();
        yield return new WaitForSeconds(0.4f);
        audio.clip = BongA;
        audio.pitch = 1.2f;
        audio.Play();
        StartCoroutine_Auto(ObliczanieDestruction());
    }

    public virtual IEnumerator ObliczanieDestruction()
    {
        DestrKont.SetActive(true);
        DestrKont.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
        iTween.ScaleTo(DestrKont, new Hashtable {{"y",1},{"x",1},{"z",1},{"time",0.4f},{"islocal",true},{"easetype","easeInOutCubic"},{"ignoretimescale",true}});
      
        yield return new WaitForSeconds(0.4f);
        // Two tweens of equal length run together. The first counts the lifetime total for the
        // level bar through value2, the second counts this run's score through value3. For
        // example, 3000 points take 3.5 seconds.
        iTween.ValueTo(gameObject, new Hashtable {{"from",TempTotalDestruct},{"to",TotalScoreD},{"time",0.5f+(TempDestructScore/1000)},{"onupdate","value2"},{"easetype","linear"},{"oncomplete","Dalej2"}});
        iTween.ValueTo(gameObject, new Hashtable {{"from",0},{"to",TempDestructScore},{"time",0.5f+(TempDestructScore/1000)},{"onupdate","value3"},{"oncomplete","Dalej3"}});
        // The looping count sound plays only when there is score to count, and Dalej3 stops it.
        if (TempDestructScore>0)
        {
            DestrKont.audio.clip = tadatada;
            DestrKont.audio.pitch = 1;
            DestrKont.audio.loop = true;
            DestrKont.audio.Play();
        }
    }

    public virtual void ObliczPunktySkale(float x)
    {
        if (OrgS.YourLevel<=0)
        {
            // At level 0 the fill is x over the next threshold: with TempLewelExpr 0, x = 1000
            // gives 1000 / 2000 = 0.5.
            skala = x / lewelExpVal[Convert.ToInt32(TempLewelExpr+1)];
        }
        else
        {
            // Otherwise the fill is progress between the current and next thresholds: at level 2
            // with x = 5000, (5000 - 4000) / (6000 - 4000) = 0.5.
            skala = (x - lewelExpVal[Convert.ToInt32(TempLewelExpr)]) / (lewelExpVal[Convert.ToInt32(TempLewelExpr+1)] - lewelExpVal[Convert.ToInt32(TempLewelExpr)]);
        }
        // An exact 0 or 1 is never written to the bar.
        if (skala!=0 && skala!=1)
        {
            lewelPrel.fillAmount = skala;
        }
       
        // Reaching the next threshold raises both the level and TempLewelExpr, so later calls
        // measure against the new level's range.
        if (x>=lewelExpVal[Convert.ToInt32(TempLewelExpr+1)] && lewelExpVal[Convert.ToInt32(TempLewelExpr)]<=x)
        {
            OrgS.YourLevel = OrgS.YourLevel + 1;
            TempLewelExpr = TempLewelExpr + 1;
          
            StartCoroutine_Auto(DodanieExpLevel());
        }
        lebExp.text = Convert.ToString(TempLewelExpr);
    }

    public virtual void value2(float i)
    {
        // At level 90 and above, the bar and the level stop changing.
        if (OrgS.YourLevel<90)
        {
            float n = Mathf.Ceil(i);
            if (x!=n)
            {
                x = n;
                ObliczPunktySkale(x);
            }
        }
    }

    public virtual void value3(float i)
    {
        float n = Mathf.Ceil(i);
        // z does for this run's score what x does for the coin and lifetime counts.
        if (z!=n)
        {
            z = n;
            LebDestruct.text = Convert.ToString(z);
        }
    }

    public virtual void Dalej2()
    {
    }

    public virtual IEnumerator Dalej3()
    {
        DestrKont.audio.Stop();
        DestrKont.audio.loop = false;
        yield return new WaitForSeconds(0.5f);
        // The floor badge and then the score badge appear half a second apart. Each flag is
        // cleared, so each badge shows at most once per summary.
        if (rekordFloorFlaga)
        {
            rekordFloorFlaga = false;
            StartCoroutine_Auto(Rekord1F());
        }
        yield return new WaitForSeconds(0.5f);
        if (rekordScoreFlaga)
        {
            rekordScoreFlaga = false;
            StartCoroutine_Auto(Rekord2F());
        }
        yield return new WaitForSeconds(1);
        AndrObj.SendMessage("ChartB");
        // The review prompt appears at most once, because the flag is saved as soon as a run
        // passes floor 50.
        if (!zapytajORate)
        {
            if (OrgS.FloorAchivd>50)
            {
                zapytajORate = true;
                Save.SaveBool("zapytajORate", zapytajORate);
                EtceteraAndroid.askForReviewNow("Do you like this game?", "Please rate so we can keep the free updates coming", false);
            }
          
        }
        // Ends the summary, so Update refreshes the coin label again.
        przeliczam = false;
    }

    public virtual IEnumerator DodanieExpLevel()
    {
        whiteKolo.SetActive(true);
        whiteOkrag.SetActive(true);
        // The new level is saved as soon as it is reached.
        Save.SaveFloat("YourLevel", OrgS.YourLevel);
        GameObject prtik1 = (GameObject) Instantiate(partikle1, SpamPartikle.position, SpamPartikle.rotation);
        prtik1.transform.parent = SpamPartikle;
        audio.clip = ExpAudio;
        audio.pitch = 0.8f+OrgS.YourLevel/20;
        audio.Play();
        yield return new WaitForSeconds(0.5f);
        whiteKolo.SetActive(false);
        whiteOkrag.SetActive(false);
    }

    /// <summary>
    /// Score-record badge: it pops in from double size, spawns particles, then briefly shrinks the
    /// whole panel and lets it spring back to 0.93.
    /// </summary>
    public virtual IEnumerator Rekord2F()
    {
        Record2.SetActive(true);
        Record2.transform.localScale = new Vector3(2, 2, 2);
        iTween.ScaleTo(Record2, new Hashtable {{"y",1},{"x",1},{"z",1},{"time",0.1f},{"islocal",true},{"easetype","easeOutQuad"},{"ignoretimescale",true}});
        yield return new WaitForSeconds(0.1f);
        GameObject prtik = (GameObject) Instantiate(partikle2, Record2.transform.position, Record2.transform.rotation);
        prtik.transform.parent = Record2.transform;
        audio.clip = rekordAudio;
        audio.pitch = 1.2f;
        audio.Play();
        iTween.ScaleTo(CaloscKont, new Hashtable {{"y",0.8f},{"x",0.8f},{"z",1},{"time",0.1f},{"islocal",true},{"easetype","easeOutQuad"},{"ignoretimescale",true}});
        yield return new WaitForSeconds(0.2f);
        iTween.ScaleTo(CaloscKont, new Hashtable {{"y",0.93f},{"x",0.93f},{"z",1},{"time",1.5f},{"islocal",true},{"easetype","easeOutElastic"},{"ignoretimescale",true}});
    }

    /// <summary>
    /// Floor-record badge, the same as Rekord2F but with a lower pitch and a smaller dip to 0.89.
    /// </summary>
    public virtual IEnumerator Rekord1F()
    {
        Record1.SetActive(true);
        Record1.transform.localScale = new Vector3(2, 2, 2);
        iTween.ScaleTo(Record1, new Hashtable {{"y",1},{"x",1},{"z",1},{"time",0.1f},{"islocal",true},{"easetype","easeOutQuad"},{"ignoretimescale",true}});
        yield return new WaitForSeconds(0.1f);
        GameObject prtik2 = (GameObject) Instantiate(partikle2, Record1.transform.position, Record1.transform.rotation);
        prtik2.transform.parent = Record1.transform;
        audio.clip = rekordAudio;
        audio.pitch = 1;
        audio.Play();
        iTween.ScaleTo(CaloscKont, new Hashtable {{"y",0.89f},{"x",0.89f},{"z",1},{"time",0.1f},{"islocal",true},{"easetype","easeOutQuad"},{"ignoretimescale",true}});
        yield return new WaitForSeconds(0.2f);
        iTween.ScaleTo(CaloscKont, new Hashtable {{"y",0.93f},{"x",0.93f},{"z",1},{"time",1.5f},{"islocal",true},{"easetype","easeOutElastic"},{"ignoretimescale",true}});
    }
}
