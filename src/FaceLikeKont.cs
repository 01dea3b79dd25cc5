using System;
using UnityEngine;

[Serializable]
public class FaceLikeKont : MonoBehaviour
{
	public Store storeS;
	
	public virtual void Start()
	{
		var deedee = true;
		
		if(storeS.KliknietyFacebook == deedee && gameObject.activeSelf == deedee)
			gameObject.SetActive(false);
	}
	
	public virtual void Update()
	{
	}
}
