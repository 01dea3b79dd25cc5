/*
 * When clicked, sets the static flag Org.Reset to true.
 */
using System;
using UnityEngine;

[Serializable]
public class btnReset : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnClick()
	{
		Org.Reset = true;
	}
}
