/*
 * When clicked, sends WysOut to panExit for that object's own script to handle.
 */
using System;
using UnityEngine;

[Serializable]
public class btn_exitTotal : MonoBehaviour
{
	public GameObject panExit;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnClick()
	{
		panExit.SendMessage("WysOut");
	}
}
