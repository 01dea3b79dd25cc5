/*
 * Keeps one spawned copy of obiektSpam and reuses it. Wylacz either hides a non-kinematic copy and
 * flags it for reuse, or drops the reference to a kinematic one. Reset then either instantiates a
 * fresh copy or moves the hidden one back and reactivates it.
 */
using System;
using UnityEngine;

[Serializable]
public class wannaSpawn : MonoBehaviour
{
	public GameObject obiket;
	
	public GameObject obiektSpam;
	
	public Vector3 pozPoczatek;
	
	public Vector3 pozRot;
	
	public bool nowyZrob;
	
	public virtual void  Start ()
	{
	}
	
	public virtual void  Update ()
	{
	}
	
	public virtual void  Reset ()
	{
		if (obiket == null)
		{
			obiket = (GameObject) GameObject.Instantiate(obiektSpam, transform.position, transform.rotation);
			pozPoczatek = obiket.transform.localPosition;
			pozRot = obiket.transform.localEulerAngles;
		}
		else
		{
			// A hidden copy is revived only after Wylacz has set nowyZrob. Otherwise Reset leaves
			// the existing copy alone.
			if ((obiket != null) && (nowyZrob && ((obiket.rigidbody != null) && ! obiket.rigidbody.isKinematic)))
			{
				obiket.SetActive(true);
				obiket.transform.position = transform.position;
				Vector3 poz = obiket.transform.position;
				// Only the world x is randomised, between -1.3 and 0.9; y, z and rotation come
				// from the spawner.
				poz.x = UnityEngine.Random.Range(- 1.3f, 0.9f);
				obiket.transform.position = poz;
				obiket.transform.rotation = transform.rotation;
				// Zeroing both velocities clears motion left over from before the copy was hidden.
				obiket.rigidbody.velocity = Vector3.zero;
				obiket.rigidbody.angularVelocity = Vector3.zero;
			}
		}
	}
	
	public virtual void  Wylacz ()
	{
		if (obiket != null)
		{
			if (! obiket.rigidbody.isKinematic)
			{
				obiket.SetActive(false);
				nowyZrob = true;
			}
			else
			{
				if (obiket.rigidbody.isKinematic)
				{
					// Dropping the reference makes the next Reset instantiate a new copy.
					obiket = null;
					nowyZrob = false;
				}
			}
		}
	}
	
}
