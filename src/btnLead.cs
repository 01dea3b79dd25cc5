/*
 * Holds an End reference in EndS. Its click handler has an empty body.
 */
using System;
using UnityEngine;

[Serializable]
public class btnLead : MonoBehaviour
{
	public End EndS;

	public virtual void Start()
	{
	}

	public virtual void OnClick()
	{
	}
}
