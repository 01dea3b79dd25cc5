/*
 * Awake fills audioS slots 0 to 3 from Org's audio sources, so the array needs four entries. Boom
 * plays the opening clip on the fourth source. Otwarty2 plays the explosion clip, spawns particles
 * 2 units lower in z, and after 0.2 s activates every coin and releases them one by one.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class sejf_kasyno : MonoBehaviour {
public GameObject[] Monetki;
public moneta4[] MonetkiSkr;
public GameObject[] audioS;
public AudioClip wyciagnieMonA;
public AudioClip Otwieranie;
public AudioClip Wybuch;
public GameObject partikle;

public virtual void Awake()  {
audioS[0] = Org.Asource1;
audioS[1] = Org.Asource2;
audioS[2] = Org.Asource3;
audioS[3] = Org.Asource4;
}

public virtual void Update()  {
}

public virtual void Otwarty()  {
}

public virtual IEnumerator Otwarty2()  {

audioS[3].audio.clip = Wybuch;
audioS[3].audio.pitch = 1f;
audioS[3].audio.Play();
Instantiate(partikle , new Vector3(transform.position.x , transform.position.y , transform.position.z - 2) , transform.rotation);
yield return new WaitForSeconds(0.2f);
var a = 0;
while(a <= Monetki.Length - 1){
Monetki[a].SetActive(true);
a++;
}
a = 0;
// This second pass sets each coin's moneta4 fields with a 0.05 s gap between coins, so ten coins
// take about half a second. MonetkiSkr must be at least as long as Monetki.
while(a <= Monetki.Length - 1){
MonetkiSkr[a].dawaj = true;
MonetkiSkr[a].blok = false;
MonetkiSkr[a].a = false;
MonetkiSkr[a].speedo = 20;
MonetkiSkr[a].skala1 = 0;
MonetkiSkr[a].speed2 = 10;
yield return new WaitForSeconds(0.05f);
a++;
}
}

public virtual void Boom()  {

audioS[3].audio.clip = Otwieranie;
audioS[3].audio.pitch = 1f;
audioS[3].audio.Play();

}
}
