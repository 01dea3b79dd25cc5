/*
 * When clicked, sends Zamknij to Matka.
 */
using System;
using UnityEngine;

[Serializable]
public class btzZ : MonoBehaviour
{
	public GameObject Matka;

	public virtual void Start()
	{
	}

	public virtual void OnClick()
	{
		Matka.SendMessage("Zamknij");
	}
}
