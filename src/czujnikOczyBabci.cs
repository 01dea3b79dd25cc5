/*
 * On the first entry from layer 13, sets skr.widze and deactivates its own object, so it fires
 * again only after it is turned back on.
 */
using System;
using UnityEngine;

[Serializable]
public class czujnikOczyBabci : MonoBehaviour
{
	public BabciaN skr;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		 if (other.gameObject.layer == 13)
		 {
		 skr.widze = true;
		 gameObject.SetActive(false);
		 }
	}
}
