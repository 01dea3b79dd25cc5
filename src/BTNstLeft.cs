/*
 * On click, sets the WTyl flag on the linked Store.
 */
using System;
using UnityEngine;

[Serializable]
public class BTNstLeft : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void OnClick()
	{
		storeS.WTyl = true;
	}
	
	public Store storeS;
}
