/*
 * When clicked, sets the Select flag on storeS to true.
 */
using System;
using UnityEngine;

[Serializable]
public class btnSelectStore : MonoBehaviour
{
	public Store storeS;

	public virtual void Start()
	{
	}

	public virtual void OnClick()
	{
		storeS.Select = true;
	}
}
