/*
 * Keeps Organizer.Jump true only while the button is pressed, and tints spr black during that
 * time.
 */
using System;
using UnityEngine;

[Serializable]
public class btn4 : MonoBehaviour
{
	public UISprite spr;

	public float tParam;

	public virtual void Start()
	{
	}


	public virtual void OnPress(bool isPressed)
	{
		 
		 if (isPressed)
		 {
		 	spr.color = Color.black;
		 	Organizer.Jump = true;
		 }
		 else
		 {
		 	Organizer.Jump = false;
		 	spr.color = Color.white;
		 }
	}
}
