/*
 * A click sets storeS.PodstrId to this button's tab number.
 */
using System;
using UnityEngine;

[Serializable]
public class btnZakladkaStore : MonoBehaviour
{
	public int zakladka;

	public Store storeS;

	public virtual void Start()
	{
	}

	public virtual void OnClick()
	{
		storeS.PodstrId = zakladka;
	}
}
