/*
 * When clicked, copies this button's przeniesDo number into obsMenu.GlMenuNr.
 */
using System;
using UnityEngine;

[Serializable]
public class btnClickMenu : MonoBehaviour
{
	public int przeniesDo;

	public ObslMenu obsMenu;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnClick()
	{
		obsMenu.GlMenuNr = przeniesDo;
	}
}
