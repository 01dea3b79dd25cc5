/*
 * Each click flips Org.Sound. Belka is shown while sound is off, and Start matches it to the
 * current flag.
 */
using System;
using UnityEngine;

[Serializable]
public class btnDzwiek : MonoBehaviour
{
	public GameObject Belka;

	public virtual void Start()
	{
		 
		 if (Org.Sound)
		 Belka.SetActive(false);
		 else
		 Belka.SetActive(true);
	}

	public virtual void OnClick()
	{
		 
		 if (Org.Sound)
		 {
		 	Org.Sound = false;
		 	Belka.SetActive(true);
		 }
		 else
		 {
		 	Org.Sound = true;
		 	Belka.SetActive(false);
		 }
	}
}
