/*
 * Hides its own object at start once storeS reports KliknietyFacebook as true.
 */
using System;
using UnityEngine;

[Serializable]
public class FaceLikeKont : MonoBehaviour
{
	public Store storeS;
	
	public virtual void Start()
	{
		if(storeS.KliknietyFacebook && gameObject.activeSelf)
			gameObject.SetActive(false);
	}
	
	public virtual void Update()
	{
	}
}
