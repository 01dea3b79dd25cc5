/*
 * Applies the same 4-unit camera-distance rule as the single-sprite version to up to four NGUI
 * sprites. Any of them may be left unassigned, and null slots are skipped.
 */
using System;
using UnityEngine;

[Serializable]
public class SprawdzaCzyWidoczny2 : MonoBehaviour
{
	public UISprite uiS;
	public UISprite uiS2;
	public UISprite uiS3;
	public UISprite uiS4;
	public float odleglosc;
	public Transform trans;
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		odleglosc = Vector2.Distance(new Vector2(Organizer.KamPozXY.x, Organizer.KamPozXY.y), new Vector2(trans.position.x, trans.position.y));
		// All sprites are switched off together once the marker is beyond 4 units and at least one
		// assigned sprite is still enabled. When every sprite is already off, nothing further
		// happens.
		if (!(odleglosc <= 4f) && uiS != null && uiS.enabled || (!(odleglosc <= 4f) && uiS2 != null && uiS2.enabled || (!(odleglosc <= 4f) && uiS3 != null && uiS3.enabled || !(odleglosc <= 4f) && uiS4 != null && uiS4.enabled)))
		{
			if (uiS != null)
			{
				uiS.enabled = false;
			}
			if (uiS2 != null)
			{
				uiS2.enabled = false;
			}
			if (uiS3 != null)
			{
				uiS3.enabled = false;
			}
			if (uiS4 != null)
			{
				uiS4.enabled = false;
			}
		}
		else if (odleglosc <= 4f)
		{
			if (uiS != null)
			{
				uiS.enabled = true;
			}
			if (uiS2 != null)
			{
				uiS2.enabled = true;
			}
			if (uiS3 != null)
			{
				uiS3.enabled = true;
			}
			if (uiS4 != null)
			{
				uiS4.enabled = true;
			}
		}
	}
}
