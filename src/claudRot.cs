/*
 * Spins the object about its own z axis at speed degrees per second, scaled by Time.deltaTime.
 */
using System;
using UnityEngine;

[Serializable]
public class claudRot : MonoBehaviour
{
	public Transform trans;

	public float speed;


	public claudRot()
	{
		speed = 1;
	}

	public virtual void Start()
	{
		trans = transform;
	}

	public virtual void Update()
	{
		trans.Rotate(0, 0, speed * Time.deltaTime, Space.Self);
	}
}
