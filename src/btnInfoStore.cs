/*
 * When clicked, sets storeS.info and hides this button's own object.
 */
using System;
using UnityEngine;

[Serializable]
public class btnInfoStore : MonoBehaviour
{
	public Store storeS;

	public virtual void Start()
	{
	}

	public virtual void OnClick()
	{
		storeS.info = true;
		gameObject.SetActive(false);
	}
}
