/*
 * A pickup that drifts left along its local x axis. On contact with layer 13 it sends
 * "PomniejszIn" and switches itself off, and it also switches off once no camera renders it.
 * Because it is deactivated rather than destroyed, the same object can be reused.
 */
using System;
using UnityEngine;

[Serializable]
public class PomniejszaczS : MonoBehaviour
{
	public float speed;
	public Transform trans;
	public PomniejszaczS()
	{
		speed = 1f;
	}
	
	public virtual void Start()
	{
		trans = transform;
	}
	
	public virtual void Update()
	{
		trans.Translate(-speed * Time.deltaTime, 0f, 0f);
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 13)
		{
			other.gameObject.SendMessage("PomniejszIn");
			gameObject.SetActive(false);
		}
	}
	
	public virtual void OnBecameInvisible()
	{
		gameObject.SetActive(false);
	}
}
