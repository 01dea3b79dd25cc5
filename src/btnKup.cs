/*
 * When clicked, sets the Kup flag on storeS to true.
 */
using System;
using UnityEngine;

[Serializable]
public class btnKup : MonoBehaviour
{
	public Store storeS;

	public virtual void Start()
	{
	}

	public virtual void OnClick()
	{
		storeS.Kup = true;
	}
}
