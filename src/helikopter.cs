/*
 * Moves a helicopter enemy down toward the player and, once the player is above it, fires rockets
 * from its left or right barrel. Update starts a new Move coroutine every frame. Move first sets
 * descent speed and rest time from the floor number, then either descends or starts a shot. The
 * flags strzelam, dajFory and wylsowane are shared between these coroutines and keep a shot, the
 * rest after it and the side choice from overlapping. Org.intro must be true before the helicopter
 * does anything.
 */
using UnityEngine;
using System.Collections;

public class helikopter : MonoBehaviour {
	public Vector3 pozPocz;
	public Transform trans;
	public float speed=1;
	public Org OrgS;
	public GameObject raketaL;
	public GameObject rakietaR;
	public Transform LufaR;
	public Transform LufaL;
	public bool strzelam;
	public AudioClip heliAudio;
	public AudioClip RakietAudio;
	public GameObject Source4;
	public GameObject Source3;
	public int kierR;
	public float wyhyl=1.12f;
	public GameObject pocisk;
	public bool wylsowane;
	public float fory=5;
	public bool dajFory;
	public GameObject ostrzegL;
	public GameObject ostrzegR;



	void Awake () {
		trans=this.transform;
		OrgS.heliPozPocz=trans.position;
		
	}
	private float idS;
	
	public float odleglosc;
	
	
	public void Update () {
		
		StartCoroutine(Move());
	}
	/// <summary>
	/// Sets speed and rest time from OrgS.numerPietra; a floor number exactly on a boundary (20,
	/// 50, 150, 250, 500) matches no branch and keeps the previous values.
	/// </summary>
	public void Trudnosc () {
		if(OrgS.numerPietra<20){
			
			fory=5;
			speed=2;
		}
		else if (OrgS.numerPietra>20 && OrgS.numerPietra<50){
			
			fory=5;
			speed=2;
		}
		else if (OrgS.numerPietra>50 && OrgS.numerPietra<150){
			
			fory=8;
			speed=4;
		}
		else if (OrgS.numerPietra>150 && OrgS.numerPietra<250){
			
			fory=3;
			speed=5;
		}
		else if (OrgS.numerPietra>250 && OrgS.numerPietra<500){
			
			fory=1;
			speed=8;
		}
		else if (OrgS.numerPietra>500){
			
			fory=0.1f;
			speed=20;
		}
		
	}
	
	public IEnumerator Move () {
		Trudnosc();
		if(Org.PozYou.y<trans.position.y && Org.intro==true && dajFory==false){
			trans.position=trans.position-new Vector3(0,speed*Time.deltaTime,0);
			// This is a squared distance, so the check below means closer than about 4.47 units;
			// at 12 the volume is 0.01 + 0.5 = 0.51.
			odleglosc=(Org.PozYou-trans.position).sqrMagnitude;
			if(odleglosc<20){
				if(audio.isPlaying==false)audio.Play();
				audio.volume=0.01f+6/odleglosc;
			}
			
		}
		
		else if(Org.PozYou.y>trans.position.y && strzelam==false && Org.intro==true && Org.wKasynie==false){
			StartCoroutine(Strzelaj());
			StartCoroutine(Losuj());
			dajFory=true;
		}
		// Many Move coroutines may reach this wait, since one starts each frame; the first to
		// finish clears dajFory and lets descent resume.
		if(dajFory==true && strzelam==false){
			yield return new WaitForSeconds(fory);
			dajFory=false;
		}
	}
	
	public IEnumerator Strzelaj () {
		strzelam=true;
		// idS goes 0→1→2→1→2, so consecutive shots play on Source4 and Source3 in turn.
		if(idS<=1)idS+=1;
		
		else idS=1;
		// The barrel height is set to a random offset within ±wyhyl of the helicopter.
		float odl=Random.Range(-wyhyl,wyhyl);
		if(kierR==1){
			LufaR.transform.position=new Vector3(LufaR.transform.position.x,trans.position.y+odl,LufaR.transform.position.z);
			ostrzegR.SetActive(true);
			ostrzegR.SendMessage("anim",LufaR);
			yield return new WaitForSeconds(1);
			audio.Stop();
			if(idS==1){
				Source4.audio.clip=RakietAudio;
				Source4.audio.Play();
			}
			if(idS==2){
				Source3.audio.clip=RakietAudio;
				Source3.audio.Play();
			}
			pocisk=((GameObject)Instantiate(rakietaR,LufaR.transform.position,LufaR.transform.rotation));
		}
		else if(kierR==2){
			LufaL.transform.position=new Vector3(LufaL.transform.position.x,trans.position.y+odl,LufaL.transform.position.z);
			ostrzegL.SetActive(true);
			ostrzegL.SendMessage("anim",LufaL);
			yield return new WaitForSeconds(1);
			audio.Stop();
			if(idS==1){
				Source4.audio.clip=RakietAudio;
				Source4.audio.Play();
			}
			if(idS==2){
				Source3.audio.clip=RakietAudio;
				Source3.audio.Play();
			}
			pocisk=((GameObject)Instantiate(raketaL,LufaL.transform.position,LufaL.transform.rotation));
		}
		
		// strzelam stays true for the 1 s warning plus 0.1–3.9 s, which blocks any new shot.
		yield return new WaitForSeconds(Random.Range(0.1f,3.9f));
		strzelam=false;
	}
	
	public IEnumerator Losuj () {
		if(wylsowane==false){
			wylsowane=true;
			// The integer Range excludes its maximum, so this gives 1 (right) or 2 (left), and the
			// side stays fixed for 8 seconds.
			kierR=Random.Range(1,3);
			yield return new WaitForSeconds(8);
			wylsowane=false;
		}
	}
}
