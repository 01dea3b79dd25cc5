/*
 * Fades a tk2d sprite's alpha up and down, pausing briefly at each end. skala rises at 3 per
 * second to 1, holds about 0.2 s, then falls to 0. At 0, the object named RedS plays SAlarm on
 * Asource1.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class redLight : MonoBehaviour {
public tk2dSprite spr;
public float skala;
public bool wGore;
public bool wDol;
public AudioClip SAlarm;
public GameObject Asource1;
public bool b;
public bool c;
	
public virtual void Start()  {
}

public virtual void Update()  {
StartCoroutine(Move());
}

public virtual IEnumerator Move()  {
// Move is started every frame, and the b and c flags stop those runs from starting the same wait
// again while one is still pending.
if(skala >= 1 && !this.b) {
this.b = true;
yield return new WaitForSeconds(0.2f);
this.b = false;
wGore = true;
}
else if(skala <= 0 && !c) {
c = true;
yield return new WaitForSeconds(0.1f);
if(gameObject.name == "RedS") {
Asource1.audio.clip = SAlarm;
Asource1.audio.pitch = 1f;
Asource1.audio.Play();
}
yield return new WaitForSeconds(0.1f);
c = false;
wGore = false;
}
// At 3 per second, one full fade in either direction takes about a third of a second.
if(!wGore && skala < 1) skala += 3 * Time.deltaTime;
else if(wGore && skala > 0) skala -= 3 * Time.deltaTime;
var kolor = spr.color;
kolor.a = UnityEngine.Mathf.Lerp(0,1,skala);
spr.color = kolor;
}
}
