/*
 * Each click flips Org.Music. Belka is shown while music is off, and Start matches it to the
 * current flag.
 */
using System;
using UnityEngine;

[Serializable]
public class btmMusic : MonoBehaviour
{
	public GameObject Belka;

	public virtual void Start()
	{
		 
		 if (Org.Music)
		 Belka.SetActive(false);
		 else
		 Belka.SetActive(true);
	}

	public virtual void OnClick()
	{
		 
		 if (Org.Music)
		 {
		 	Org.Music = false;
		 	Belka.SetActive(true);
		 }
		 else
		 {
		 	Org.Music = true;
		 	Belka.SetActive(false);
		 }
	}
}
