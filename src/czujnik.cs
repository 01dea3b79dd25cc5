/*
 * Sets skr.widze when a collider on layer 13 enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class czujnik : MonoBehaviour
{
	public Homer skr;

	public virtual void Start()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		 if (other.gameObject.layer == 13)
		 skr.widze = true;
	}
}
