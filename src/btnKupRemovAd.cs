/*
 * When clicked, sends Kupuje with idZakupu to AndrObj. Unlike btnZakupAndr1, it has no one-second
 * guard.
 */
using System;
using UnityEngine;

[Serializable]
public class btnKupRemovAd : MonoBehaviour
{
	public int idZakupu;

	public GameObject AndrObj;

	public virtual void Start()
	{
	}

	public virtual void OnClick()
	{
		AndrObj.SendMessage("Kupuje", idZakupu);
	}
}
