/*
 * Keeps Organizer.Fire true only while the button is pressed, and tints spr black during that
 * time.
 */
using System;
using UnityEngine;

[Serializable]
public class btn3 : MonoBehaviour
{
	public UISprite spr;

	public virtual void Start()
	{
	}


	public virtual void OnPress(bool isPressed)
	{
		 
		 if (isPressed)
		 {
		 	spr.color = Color.black;
		 	Organizer.Fire = true;
		 }
		 else
		 {
		 	Organizer.Fire = false;
		 	spr.color = Color.white;
		 }
	}
}
