/*
 * When clicked, sets storeS.PlayerId to the fixed value 31.
 */
using System;
using UnityEngine;

[Serializable]
public class btnGetFree : MonoBehaviour
{
	public Store storeS;

	public virtual void Start()
	{
	}

	public virtual void OnClick()
	{
		storeS.PlayerId = 31;
	}
}
