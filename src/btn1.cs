/*
 * Tints spr gray while the button is held and back to white on release.
 */
using System;
using UnityEngine;

[Serializable]
public class btn1 : MonoBehaviour
{
	public UISprite spr;

	public virtual void Start()
	{
	}

	public virtual void OnPress(bool isPressed)
	{
		 
		 if (isPressed == true)
		 spr.color = Color.gray;
		 else
		 spr.color = Color.white;
	}
}
