/*
 * Bumper that reacts when a layer-13 body collides with it. It plays a clip on a shared audio
 * source with rising pitch, lights Swiatelko and enlarges the Tarcza sprite for 0.2 s. Chowak
 * shrinks it away with iTween and disables its collider.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Guma : MonoBehaviour
{
	public GameObject[] AudioS;
	public AudioClip AduioCli;
	public GameObject Swiatelko;
	public tk2dSprite Tarcza;
	public CapsuleCollider MyKol;
	
	public virtual void Start()
	{
		
		// Copies four shared sources from Org, so AudioS must have at least four slots.
		AudioS[0] = Org.Asource1;
		AudioS[1] = Org.Asource2;
		AudioS[2] = Org.Asource3;
		AudioS[3] = Org.Asource4;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnCollisionEnter(Collision other)
	{
		
		if(other.gameObject.layer == 13)
			StartCoroutine(Udezony());
	}
	
	public virtual IEnumerator Udezony()
	{
		
		// The shared index cycles 0,1,2,0. Because any value up to 1 increments, only the first
		// three sources are used.
		if(AKasyno.idAudio <= 1)
			AKasyno.idAudio++;
		else
			AKasyno.idAudio = 0;
		
		AudioS[AKasyno.idAudio].audio.clip = AduioCli;
		
		// Pitch climbs by 0.1 per hit while at or below 2.5, then drops to 1.4. For example, 2.5
		// becomes 2.6, and the next hit resets it to 1.4.
		if(AKasyno.idPitch <= 2.5f)
			AKasyno.idPitch += 0.1f;
		else
			AKasyno.idPitch = 1.4f;
		
		AudioS[AKasyno.idAudio].audio.pitch = AKasyno.idPitch;
		AudioS[AKasyno.idAudio].audio.Play();
		Swiatelko.SetActive(true);
		Vector3 skala = Tarcza.scale;
		skala.x = 2.1f;
		Tarcza.scale = skala;
		skala = Tarcza.scale;
		skala.y = 2.1f;
		Tarcza.scale = skala;
		// After 0.2 s the light goes off and the scale returns from 2.1 to 2.
		yield return new WaitForSeconds(0.2f);
		Swiatelko.SetActive(false);
		skala = Tarcza.scale;
		skala.x = 2;
		Tarcza.scale = skala;
		skala = Tarcza.scale;
		skala.y = 2;
		Tarcza.scale = skala;
		
	}
	
	public virtual void Chowak()
	{
		MyKol.enabled = false;
		// iTween tweens a number from 2 to 0 over 0.6 s and calls value1 with each step. The
		// disabled collider stops further hits during the shrink.
		var HT = new Boo.Lang.Hash();
		HT.Add("from", 2);
		HT.Add("to", 0);
		HT.Add("time", 0.6f);
		HT.Add("onupdate", "value1");
		iTween.ValueTo(gameObject, HT);
	}
	
	public virtual void value1(float x)
	{
		Vector3 skala = Tarcza.scale;
		skala.x = x;
		Tarcza.scale = skala;
		skala = Tarcza.scale;
		skala.y = x;
		Tarcza.scale = skala;
	}
}
