/*
 * Pauses the game. It hides this button and shows KoniecBtn and Playbtn at local x 0. Over 1.4 s
 * it springs them apart to x -69 and x 69 with an elastic ease, then sets Org.Pauza. btnPlayP
 * undoes these steps.
 */
using System;
using UnityEngine;

[Serializable]
public class btnpauza : MonoBehaviour
{
	public GameObject KoniecBtn;

	public GameObject Playbtn;


	public virtual void Start()
	{
	}

	public virtual void OnClick()
	{
		gameObject.SetActive(false);
		KoniecBtn.SetActive(true);
		Playbtn.SetActive(true);
		 
		 // Setting x to 0 first makes every pause start the buttons from the centre, even if an
		 // earlier tween left them somewhere else.
		 var koniecPoz = KoniecBtn.transform.localPosition;
		 koniecPoz.x = 0;
		 KoniecBtn.transform.localPosition = koniecPoz;
		 
		 
		 var playPoz = Playbtn.transform.localPosition;
		 playPoz.x = 0;
		 Playbtn.transform.localPosition = playPoz;
		 
		 
		
		 var hash2 = new System.Collections.Hashtable();
		 
		 hash2.Add("x", -69);
		 hash2.Add("time", 1.4f);
		 hash2.Add("islocal", true);
		 hash2.Add("easetype", "easeOutElastic");
		 // ignoretimescale keeps the tween moving even when Time.timeScale is zero.
		 hash2.Add("ignoretimescale", true);
		 iTween.MoveTo(KoniecBtn, hash2);
		 
		 
		 var hash3 = new System.Collections.Hashtable();
		 
		 hash3.Add("x", 69);
		 hash3.Add("time", 1.4f);
		 hash3.Add("islocal", true);
		 hash3.Add("easetype", "easeOutElastic");
		 hash3.Add("ignoretimescale", true);
		 iTween.MoveTo(Playbtn, hash3);
		 
		 Org.Pauza = true;
	}
}
