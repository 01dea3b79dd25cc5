/*
 * Plays the achievement popup: bars slide in, a ring and icon grow, three sounds play, and it
 * folds away after 1.3 seconds. While it runs, LateUpdate pins the popup over the player by
 * mapping a point just above Org.PozYou from the world camera into GUI camera space. Every tween
 * ignores time scale, so the popup runs at full speed during slow motion. EndStart deactivates the
 * object, which Achiv reactivates before each AnimStart.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AchivSkr : MonoBehaviour {

	public Vector3 TargetS;
	public Camera worldCamera;
	public Camera guiCamera;
	public Transform trans;
	public GameObject Obrecz;
	public GameObject Pasek1;
	public GameObject Pasek2;
	public UILabel TEskt;
	public GameObject Ikonka;
	public bool test;
	
	public GameObject ASource;
	public AudioClip sound1;
	public AudioClip sound2;
	public AudioClip sound3;
	
	/// <summary>
	/// Set by AnimStart and cleared by EndStart; only while it is true does LateUpdate move the
	/// popup.
	/// </summary>
	public bool obliczaj;
	
	public void Awake()
	{
		trans = gameObject.transform;
	}

	public void LateUpdate () {
		
		if(obliczaj){
		TargetS = new Vector3(Org.PozYou.x,Org.PozYou.y + 0.3f,0);
        
       // World point to viewport (0 to 1 on screen) through worldCamera, then viewport to world
       // through guiCamera, so the popup sits at the same screen spot; only x and y are copied, z
       // keeps its value.
       Vector3 screenPosition = worldCamera.WorldToViewportPoint(TargetS);  
       
       Vector3 uiPosition = guiCamera.ViewportToWorldPoint(screenPosition);
       
       Vector3 pos = trans.position;
       pos.y = uiPosition.y;
       trans.position = pos;
       pos = trans.position;
       pos.x = uiPosition.x;
       trans.position = pos;
		}
	
	}
	
	public void Update () {
	      
   }
	
	
	
	public void AnimStart () {
		obliczaj = true;
		// Stopping earlier tweens first lets a new popup start over if the previous one is still
		// moving.
		iTween.Stop(Obrecz);
		iTween.Stop(Ikonka);
		iTween.Stop(gameObject);
		ASource.audio.clip = sound1;
		ASource.audio.pitch = 1;
		ASource.audio.Play();
		Obrecz.SetActive(true);
		Pasek1.SetActive(true);
		Pasek2.SetActive(true);
		Ikonka.SetActive(false);
		
		// Bars jump to the same outer offsets EndStart sends them back to, and ring and icon to
		// scale 0.1, so each run starts from the same layout.
		Vector3 pos = Pasek1.transform.localPosition;
		pos.x = -952.9932f;
		Pasek1.transform.localPosition = pos;
		pos = Pasek1.transform.localPosition;
		pos.y = -275.4585f;
		Pasek1.transform.localPosition = pos;
		pos = Pasek2.transform.localPosition;
		pos.x = 891.9177f;
		Pasek2.transform.localPosition = pos;
		pos = Pasek2.transform.localPosition;
		pos.y = 257.8047f;
		Pasek2.transform.localPosition = pos;
		Obrecz.transform.localScale = new Vector3(0.1f,0.1f,1);
		Ikonka.transform.localScale = new Vector3(0.1f,0.1f,1);
		
		
		Hashtable objiTweenParams = new Hashtable { { "x", 0 }, { "y", 0 }, { "time", 0.3f }, { "islocal", true }, { "easetype", "easeOutQuad" }, { "ignoretimescale", true } };		iTween.MoveTo(Pasek1, objiTweenParams);
		Hashtable objiTweenParams2 = new Hashtable { { "x", 0 }, { "y", 0 }, { "time", 0.3f }, { "islocal", true }, { "easetype", "easeOutQuad" }, { "ignoretimescale", true } };		iTween.MoveTo(Pasek2, objiTweenParams2);
		
		Hashtable objiTweenParams3 = new Hashtable { { "x", 1 }, { "y", 1 }, { "time", 0.4f }, { "islocal", true }, { "easetype", "spring" }, { "oncomplete", "dalej" }, { "ignoretimescale", true } };		iTween.ScaleTo(Obrecz, objiTweenParams3);
		Hashtable objiTweenParams4 = new Hashtable { { "x", 1 }, { "y", 1 }, { "time", 0.8f }, { "islocal", true }, { "easetype", "easeOutElastic" }, { "ignoretimescale", true } };		iTween.ScaleTo(Ikonka, objiTweenParams4);
		
		
		// Both ValueTo tweens act only as timers, since value1 ignores the value: Dalej2 fires at
		// 0.4 s with sound2, Dalej1 at 1.3 s closes the popup.
		Hashtable objiTweenParams5 = new Hashtable { { "from", 0 }, { "to", 8 }, { "time", 1.3f }, { "onupdate", "value1" }, { "oncomplete", "Dalej1" }, { "ignoretimescale", true } };		iTween.ValueTo(gameObject, objiTweenParams5);
		Hashtable objiTweenParams6 = new Hashtable { { "from", 0 }, { "to", 8 }, { "time", 0.4f }, { "onupdate", "value1" }, { "oncomplete", "Dalej2" }, { "ignoretimescale", true } };		iTween.ValueTo(gameObject, objiTweenParams6);
		
	
	}
	
	/// <summary>
	/// Target for the onupdate callbacks above; they need a method by this name to send to.
	/// </summary>
	public void value1 (float x) {
    }
	
	public void Dalej2 () {
		ASource.audio.clip = sound2;
		ASource.audio.pitch = 1;
		ASource.audio.Play();
	}
	
	public void Dalej1 () {
		EndStart();
		ASource.audio.clip = sound3;
		ASource.audio.pitch = 1;
		ASource.audio.Play();
	}

	public void EndStart () {
		Hashtable objiTweenParams = new Hashtable { { "x", -952.9932f }, { "y", -275.4585f }, { "time", 0.3f }, { "islocal", true }, { "easetype", "easeOutQuad" }, { "ignoretimescale", true } };		iTween.MoveTo(Pasek1, objiTweenParams);
		Hashtable objiTweenParams2 = new Hashtable { { "x", 891.9177f }, { "y", 257.8047f }, { "time", 0.3f }, { "islocal", true }, { "easetype", "easeOutQuad" }, { "ignoretimescale", true } };		iTween.MoveTo(Pasek2, objiTweenParams2);
		
		Obrecz.SetActive(false);
		Ikonka.SetActive(false);
		obliczaj = false;
		Org.SlowMoOut2 = true;
		gameObject.SetActive(false);
	}
	
}
