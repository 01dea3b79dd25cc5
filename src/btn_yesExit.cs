/*
 * When clicked, quits the application through Application.Quit.
 */
using System;
using UnityEngine;

[Serializable]
public class btn_yesExit : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnClick()
	{
		Application.Quit();
	}
}
