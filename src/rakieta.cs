/*
 * Moves a swaying projectile sideways and handles what it hits. Update moves it along local x
 * (direction chosen by ifL), rocks its z rotation between -ampli and ampli, and destroys it once
 * it passes x 10 or -10. OnTriggerEnter either reports a hit to a layer 13 object and runs the
 * Dostalem coroutine, or deactivates a layer 8 or 17 object and sets Org flags.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class rakieta : MonoBehaviour {

public GameObject empty;
public bool zabity;
public float speed = 1;
public Transform trans;
public float timeS = 10;
public float ampli = 20;
public float skala;
public bool blokada;
public bool ifL;
public GameObject boom;
public GameObject partikle;
public ParticleSystem partklMy;
public GameObject SprAnim;
public SphereCollider kol;

	
public virtual void Start()  {
trans = gameObject.transform;
}

public virtual void Update()  {
if(!ifL && !zabity) trans.Translate(speed * Time.deltaTime,0 ,0,Space.Self);
else if(ifL && !zabity) trans.Translate((-speed) * Time.deltaTime,0 ,0,Space.Self);
// skala goes back and forth between 0 and 1 because blokada flips at each end, so with timeS 10
// one sweep takes about 0.1 s.
if(!blokada) skala += timeS * Time.deltaTime;
else if(blokada) skala -= timeS * Time.deltaTime;
if(skala >= 1)  {
blokada = true;
}
else if(skala <= 0)  {
blokada = false;
}
var obrot = trans.localEulerAngles;
// For example, skala 0.5 with ampli 20 gives z = 0, the middle of the swing.
obrot.z = Mathf.Lerp(-ampli,ampli,skala);
trans.localEulerAngles = obrot;
if(trans.position.x > 10 && !ifL) Destroy(gameObject);
else if(trans.position.x < -10 && ifL) Destroy(gameObject);
}

/// <summary>
/// It stops emission and hides the sprite at once, but waits 5 seconds before destroying the object
/// so the spawned effects can play out.
/// </summary>
public virtual IEnumerator Dostalem()  {
kol.enabled = false;
Org.Boom3 = true;
partklMy.loop = false;
partklMy.emissionRate = 0;
zabity = true;
Instantiate(partikle , transform.position , transform.rotation);
Instantiate(boom , transform.position , transform.rotation);
SprAnim.SetActive(false);
yield return new WaitForSeconds(5);
Destroy(gameObject);
}

public virtual void OnTriggerEnter(Collider other)  {
if(other.gameObject.layer == 13 && !zabity) {
other.gameObject.SendMessage("Dostalem",empty);
// zabity is set before the coroutine starts, so later triggers are ignored and Update stops moving
// the object.
zabity = true;
StartCoroutine(Dostalem());
kol.enabled = false;
}
else if(other.gameObject.layer == 8 || other.gameObject.layer == 17) {
Org.spamSkrawki = true;
Org.pozSkr = other.gameObject.transform.position;
other.gameObject.SetActiveRecursively(false);
}
}
}
