/*
 * Triggers one-time events from animation curves. Update reads the "Strzela" and "Tekstura"
 * Animator floats, and once each passes 0.5 it either fires a projectile from pociskHolder or
 * swaps the brzuch material and hides ludek. Start sets "wyladowal" on the second Animator after
 * one second.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class roboWychUfo : MonoBehaviour {
public Animator anim;
public Animator anim2Ludka;
public GameObject pocisk;
public bool wystrzelony;
public float strzal;
public Transform pociskHolder;
public float tekstura;
public Material material;
public GameObject brzuch;
public bool zmianamat;
public GameObject ludek;
	
public virtual IEnumerator Start()  {
yield return new WaitForSeconds(1);
anim2Ludka.SetBool("wyladowal",true);
}

public virtual void Update()  {
strzal = anim.GetFloat("Strzela");
tekstura = anim.GetFloat("Tekstura");
if(strzal > 0.5f) Wystrzal();
if(tekstura > 0.5f) ZmianaTekstury();
}

public virtual void Wystrzal()  {
// wystrzelony stays true once set, so only one projectile spawns even though the curve stays above
// 0.5 for many frames.
if(!wystrzelony) {
wystrzelony = true;
Organizer.fireRobot = true;
Instantiate(pocisk,pociskHolder.position,pociskHolder.rotation);
}
}

public virtual void ZmianaTekstury()  {
if(!zmianamat) {
zmianamat = true;
brzuch.renderer.material = material;
ludek.SetActive(false);
}
}
}
