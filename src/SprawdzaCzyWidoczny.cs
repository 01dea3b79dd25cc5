/*
 * Shows a single NGUI sprite only while its transform is within 4 units of Organizer.KamPozXY,
 * measured in the XY plane.
 */
using System;
using UnityEngine;

[Serializable]
public class SprawdzaCzyWidoczny : MonoBehaviour
{
	public UISprite uiS;
	public float odleglosc;
	public Transform trans;
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// Z is ignored. For example, camera (0, 0) and marker (3, 3) are 4.24 apart, so the sprite
		// is hidden.
		odleglosc = Vector2.Distance(new Vector2(Organizer.KamPozXY.x, Organizer.KamPozXY.y), new Vector2(trans.position.x, trans.position.y));
		// Disabling happens only if the sprite is still enabled, while enabling runs on every
		// frame within range.
		if (!(odleglosc <= 4f) && uiS.enabled)
		{
			uiS.enabled = false;
		}
		else if (odleglosc <= 4f)
		{
			uiS.enabled = true;
		}
	}
}
