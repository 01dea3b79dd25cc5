/*
 * Passes its Boom and Koniec calls on to CamHG as messages with the same names.
 */
using System;
using UnityEngine;

[Serializable]
public class camH : MonoBehaviour
{
	public GameObject CamHG;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Boom()
	{
		CamHG.SendMessage("Boom");
	}

	public virtual void Koniec()
	{
		CamHG.SendMessage("Koniec");
	}
}
