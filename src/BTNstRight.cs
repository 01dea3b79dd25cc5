/*
 * On click, sets the Wprzod flag on the linked Store.
 */
using System;
using UnityEngine;

[Serializable]
public class BTNstRight : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void OnClick()
	{
		storeS.Wprzod = true;
	}
	
	public Store storeS;
}
