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
	
	public virtual void Main()
	{
	}
	
	public Store storeS;
}
