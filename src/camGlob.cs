/*
 * Runs the camera side of the intro in three steps. StartPocz turns on the bank, hides the intro
 * player and resets the bomb. It also plays the caps clip and the cam1 animation and aims the
 * follow camera at spawner. Boom, which camH can pass on, starts the bomb and half a second later
 * switches to looping m1 music and the intro player. Koniec turns SmoothFollow back on and moves
 * the camera parts under graKont. Shake1 shakes the object, and NaKoniec then sets it back in
 * place.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class camGlob : MonoBehaviour
{
	public GameObject bankKontener;

	public bombBank bomb;

	public GameObject bombaGO;

	public SmoothFollow camHolder;

	public Transform CamHolderObj;

	public GameObject CamHolderGObj;

	public Transform Kol1;

	public Transform Kol2;

	public GameObject ASourceM;

	private AudioClip CityAud;

	public AudioClip music;

	public GameObject intrPlayr;

	public Animation intrPlayerAnim;

	public Transform spawner;

	public Transform graKont;

	public GameObject intrPlayerobj;

	public Transform kamH00;

	private Transform trans;

	public ObslMenu OblsMenuSkr;

	public virtual void Start()
	{
		trans = transform;
	}

	public virtual void Update()
	{
	}

	public virtual void StartPocz()
	{
		
		bankKontener.SetActive(true);
		
		intrPlayr.SetActive(false);
		bombaGO.SendMessage("Reset");
		
		// Both clips are loaded from Resources by name. m1 stays in music until Boom plays it.
		music = (AudioClip)Resources.Load("m1");
		CityAud = (AudioClip)Resources.Load("caps");
		ASourceM.audio.clip = CityAud;
		
		
		// Clearing MuzaMenu removes this reference before UnloadUnusedAssets, which frees only
		// assets that nothing references.
		OblsMenuSkr.MuzaMenu = null;
		
		Resources.UnloadUnusedAssets();
		
		ASourceM.audio.Play();
		
		CamHolderGObj.animation.Play("cam1");
		camHolder.targetTrans = spawner;
		 
		 var kamPoz = kamH00.localPosition;
		 kamPoz.y = 0;
		 kamH00.localPosition = kamPoz;
	}

	public virtual IEnumerator Boom()
	{
		bomb.start = true;
		yield return new WaitForSeconds(0.5f);
		 trans = transform;
		
		ASourceM.audio.clip = music;
		ASourceM.audio.loop = true;
		ASourceM.audio.Play();
		// Once the audio source has moved on to music, dropping CityAud lets the next
		// UnloadUnusedAssets free the caps clip.
		CityAud = null;

		
		 Resources.UnloadUnusedAssets();

		intrPlayr.SetActive(true);
		intrPlayerAnim.Play("jaInt");
		intrPlayerobj.SendMessage("WybrGlowy");
	}

	public virtual void Koniec()
	{
		camHolder.enabled = true;
		 // From here on Kol1, Kol2 and the holder sit under graKont and move with it.
		 Kol1.transform.parent = CamHolderObj;
		 Kol2.transform.parent = CamHolderObj;
		 CamHolderObj.transform.parent = graKont;
		bankKontener.SetActive(false);
	}

	public virtual void Shake1()
	{
		 var hash = new System.Collections.Hashtable();
		 hash.Add("x", 0.1f);
		 hash.Add("y", 0.1f);
		 hash.Add("islocal", true);
		 hash.Add("time", 0.7f);
		 hash.Add("easetype", "easeInQuad");
		 // When the 0.7 s shake ends, oncomplete calls NaKoniec on this object.
		 hash.Add("oncomplete", "NaKoniec");
		 
		 
		 iTween.ShakePosition(gameObject, hash);
	}

	public virtual void NaKoniec()
	{
		// Puts the local position back to (-0.1, 0, 0) after the shake may have moved it.
		var lokPoz = trans.localPosition;
		lokPoz.y = 0;
		trans.localPosition = lokPoz;
		lokPoz = trans.localPosition;
		lokPoz.x = -0.1f;
		trans.localPosition = lokPoz;
		lokPoz = trans.localPosition;
		lokPoz.z = 0;
		trans.localPosition = lokPoz;
	}
}
