/*
 * When clicked, reloads the scene named scena002 through Application.LoadLevel.
 */
using System;
using UnityEngine;

[Serializable]
public class btn5restart : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnClick()
	{
		Application.LoadLevel("scena002");
	}
}
