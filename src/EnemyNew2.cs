/*
 * Component with empty Start and Update that adds no behavior.
 */
using System;
using UnityEngine;


[Serializable]
public class EnemyNew2 : MonoBehaviour
{
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
}
