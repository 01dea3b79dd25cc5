/*
 * Pickup: when a layer-13 object enters its trigger, it sends that object "HalkIn" and destroys
 * itself.
 */
using System;
using UnityEngine;

[Serializable]
public class Halkowanie : MonoBehaviour
{
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.layer == 13)
		{
			other.gameObject.	SendMessage("HalkIn");
			Destroy(gameObject);
		}
	}
}
