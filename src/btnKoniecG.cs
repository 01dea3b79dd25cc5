/*
 * When clicked, sends KWyjscie to OrgObj. Unity's SendMessage logs an error if no script there
 * receives it.
 */
using System;
using UnityEngine;

[Serializable]
public class btnKoniecG : MonoBehaviour
{
	public Org OrgS;

	public GameObject OrgObj;

	public virtual void Start()
	{
	}

	public virtual void OnClick()
	{
		OrgObj.SendMessage("KWyjscie");
	}
}
