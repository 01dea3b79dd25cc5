/*
 * Sets skr.widze when anything on layer 13 enters this trigger. This code never clears it.
 */
using System;
using UnityEngine;

[Serializable]
public class czuj3B : MonoBehaviour
{
	public babcia skr;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		 if (other.gameObject.layer == 13)
		 skr.widze = true;
	}
}
