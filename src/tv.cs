/*
 * Replaces this object with a spawned bomba once impact force exceeds 10 or it touches an object
 * tagged Bomba.
 */
using System;
using UnityEngine;

[Serializable]
public class tv : MonoBehaviour
{
	public GameObject tv_broken;
	
	public impactForce forceImpact;
	
	public bool rozwalony;
	
	public GameObject bomba;
	
	public virtual void  Start ()
	{
	}
	
	public virtual void  Update ()
	{
		Move();
	}
	
	public virtual void  Move ()
	{
		if (forceImpact.imapktSila > 10)
		{
			Rozwalam();
		}
	}
	
	public virtual void  Rozwalam ()
	{
		// Destroy takes effect at frame end, so the flag stops a second spawn if both checks fire
		// before then.
		if (! rozwalony)
		{
			rozwalony = true;
			GameObject.Instantiate(bomba, transform.position, transform.rotation);
			GameObject.Destroy(gameObject);
		}
	}
	
	public virtual void  OnTriggerEnter ( Collider other  )
	{
		if (other.gameObject.tag == "Bomba")
		{
			Rozwalam();
		}
	}
	
}
