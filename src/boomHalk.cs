/*
 * Uses iTween to grow the object to scala on every axis over speed seconds (0.5 s to 2 by
 * default), then destroys it. If it first touches an object on layer 13, it sends HalkIn and is
 * destroyed at once.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class boomHalk : MonoBehaviour
{
	public float speed;

	public float scala;


	public boomHalk()
	{
		speed = 0.5f;
		scala = 2;
	}

	public virtual IEnumerator Start()
	{ 
		 var hash = new System.Collections.Hashtable();
		 
		 hash.Add("x", scala);
		 hash.Add("y", scala);
		 hash.Add("z", scala);
		 hash.Add("time", speed);
		 
		 
		 
		 iTween.ScaleTo(gameObject, hash );
		 
		yield return new WaitForSeconds(speed);
		Destroy(gameObject);
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		 if (other.gameObject.layer == 13)
		 {
		 	other.gameObject.SendMessage("HalkIn");
		 	Destroy(gameObject);
		 }
	}
}
