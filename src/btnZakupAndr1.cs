/*
 * When clicked, sends Kupuje with idZakupu to AndrObj, then ignores further clicks for one second.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class btnZakupAndr1 : MonoBehaviour
{
	public int idZakupu;

	public GameObject AndrObj;

	public bool pocz;


	public virtual void Start()
	{
	}

	public virtual void OnClick()
	{
		 // pocz blocks repeat purchase messages until Poczekajka clears it.
		 if (!pocz)
		 {
		 	AndrObj.SendMessage("Kupuje", idZakupu);	
		 	pocz = true;
		 	StartCoroutine(Poczekajka());
		 }
	}

	public virtual IEnumerator Poczekajka()
	{
		yield return new WaitForSeconds(1);
		pocz = false;
	}
}
