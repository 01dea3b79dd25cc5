/*
 * A component whose Start and Update are both empty.
 */
using System;
using UnityEngine;

[Serializable]
public class btnKoniec : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
