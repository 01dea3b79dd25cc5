/*
 * Resumes from the pause that btnpauza sets up. It clears Org.Pauza and slides this button and
 * KoniecBtn back to local x 0 over 0.2 s. It then hides both, shows PauzaBtn and plays AudioPlop.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class btnPlayP : MonoBehaviour
{
	public GameObject PauzaBtn;

	public GameObject KoniecBtn;

	public GameObject sourceA;

	public AudioClip AudioPlop;


	public virtual void Start()
	{
	}

	public virtual IEnumerator OnClick()
	{
		 Org.Pauza = false;
		 
		 var hash = new System.Collections.Hashtable();
		 var hash1 = new System.Collections.Hashtable();
		 
		 
		 
		 hash.Add("x", 0);
		 hash.Add("time", 0.2f);
		 hash.Add("islocal", true);
		 hash.Add("easetype", "easeInOutQuad");
		 // ignoretimescale keeps the tween moving even when Time.timeScale is zero.
		 hash.Add("ignoretimescale", true);
		 
		 hash1.Add("x", 0);
		 hash1.Add("time", 0.2f);
		 hash1.Add("islocal", true);
		 hash1.Add("easetype", "easeInOutQuad");
		 hash1.Add("ignoretimescale", true);
		 
		 
		 
		 
		 
		 iTween.MoveTo(gameObject, hash);
		 iTween.MoveTo(KoniecBtn, hash1);
		 
		 // This wait matches the 0.2 s tween, so the buttons finish sliding before they are
		 // hidden.
		 yield return new WaitForSeconds(0.2f);
		 gameObject.SetActive(false);
		 KoniecBtn.SetActive(false);
		 PauzaBtn.SetActive(true);
		 sourceA.audio.clip = AudioPlop;
		 sourceA.audio.Play();
	}
}
