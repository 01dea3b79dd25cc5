/*
 * A stationary version of the shrink pickup: the first contact from layer 13 gets "PomniejszIn",
 * and then the pickup is destroyed.
 */
using System;
using UnityEngine;

[Serializable]
public class Pomniejszanie : MonoBehaviour
{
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
			other.gameObject.SendMessage("PomniejszIn");
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
