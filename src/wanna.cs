/*
 * Rides along with the player while Player.dopalacz is set, then blows up. Once teraz is set, Lece
 * attaches this object to PlayTr on the first frame dopalacz is on and stretches lunaSprite
 * vertically. It calls Dostalem when dopalacz ends or Player.WRakiecie is set. Dostalem sends
 * Rozbity with the position to skrCos_W, plays ExploSund and destroys the object.
 */
using System;
using UnityEngine;

[Serializable]
public class wanna : MonoBehaviour
{
	public GameObject kolidery1;
	
	public GameObject kolidery2;
	
	public GameObject kolidery3;
	
	public You Player;
	
	public Transform PlayTr;
	
	public bool teraz;
	
	public bool wylaczK;
	
	public GameObject skr;
	
	public Transform luna;
	
	public tk2dSprite lunaSprite;
	
	public GameObject bombCosOb;
	
	public bombCos bombCosS;
	
	public GameObject audioS4;
	
	public AudioClip SoundSff;
	
	public AudioClip ExploSund;
	
	public bool reset;
	
	private Vector3 startPoz;
	
	private Vector3 startRot;
	
	private Transform trans;
	
	public virtual void  Awake ()
	{
		// Both objects are found by name, so they must exist when this instance wakes.
		audioS4 = GameObject.Find("ASource5_bonusy");
		skr = GameObject.Find("skrCos_W");
		trans = gameObject.transform;
	}
	
	public virtual void  Update ()
	{
		Lece();
	}
	
	public virtual void  Lece ()
	{
		if (teraz)
		{
			// wylaczK makes the attach step run once. With colliders off and the body kinematic,
			// physics cannot move the object off PlayTr.
			if (! wylaczK && Player.dopalacz)
			{
				wylaczK = true;
				kolidery1.SetActive(false);
				kolidery2.SetActive(false);
				kolidery3.SetActive(false);
				rigidbody.isKinematic = true;
				trans.parent = PlayTr;
				trans.localPosition = new Vector3(0,0,0);
				luna.rotation = PlayTr.rotation;
				audioS4.audio.clip = SoundSff;
				audioS4.audio.pitch = 1;
				audioS4.audio.Play();
			}
			if (lunaSprite.scale.y < 9)
			{
				// The scale grows 4 units per second up to 9. Starting from 1, for example, it
				// takes about two seconds.
				float skalaY = lunaSprite.scale.y + 4 * Time.deltaTime;
				Vector3 skala = lunaSprite.scale;
				skala.y = skalaY;
				lunaSprite.scale = skala;
			}
			// If teraz is set while dopalacz is already off, this runs on the first frame and
			// destroys the object at once.
			if (! Player.dopalacz || Player.WRakiecie)
			{
				Dostalem();
			}
		}
	}
	
	public virtual void  Dostalem ()
	{
		skr.SendMessage("Rozbity", trans.position);
		audioS4.audio.clip = ExploSund;
		audioS4.audio.pitch = 1;
		audioS4.audio.Play();
		GameObject.Destroy(gameObject);
	}
	
}
