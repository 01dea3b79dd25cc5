/*
 * Passes the first matching object to Homer through ReceiveTv, then deactivates itself. A match
 * needs a Rigidbody, a Tv tag or layer 19, and no Wa tag. A Tv tag already excludes Wa, so the Wa
 * test only matters for layer 19.
 */
using System;
using UnityEngine;

[Serializable]
public class czujnikTv : MonoBehaviour
{
	public GameObject Homer;

	public virtual void Start()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		 if ((other.gameObject.tag == "Tv" && other.gameObject.tag != "Wa")
		 || (other.gameObject.layer == 19 && other.gameObject.tag != "Wa"))
		 if (other.gameObject.rigidbody != null)
		 {
		 Homer.SendMessage("ReceiveTv", other.gameObject);
		 gameObject.SetActive(false);
		 }
	}
}
