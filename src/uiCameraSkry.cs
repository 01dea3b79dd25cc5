/*
 * Turns touches on the left half of the screen into a smoothed value in Organizer.KontrolX. Update
 * casts each such touch from Kam against maska. A hit on btn1 or btn2 sets przekaznikX to -1 or 1
 * and darkens that button, and lifting a left-half touch sets it back to 0. ZmiekczaniePrzekaznika
 * runs every frame, easing liczba toward przekaznikX and back to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class uiCameraSkry : MonoBehaviour
{
	public UICamera kam;
	
	public Camera Kam;
	
	public LayerMask maska;
	
	public UISprite Btn1_UiSprite;
	
	public UISprite Btn2_UiSprite;
	
	public float przekaznikX;
	
	public bool a;
	
	public bool b;
	
	public bool bb;
	
	public bool cc;
	
	public float c;
	
	public float liczbaTeraz;
	
	public float d;
	
	public float d2;
	
	public float liczba;
	
	public float l;
	
	private Vector2[] touchPos;
	
	private int[] tapCount;
	
	private TouchPhase[] touchPhase;
	
	private int maxTouches;
	
	private int[] dotykany;
	
	public uiCameraSkry ()
	{
		maxTouches = 5;
	}
	
	public virtual void  Start ()
	{
		touchPos = new Vector2[maxTouches];
		touchPhase = new TouchPhase[maxTouches];
		tapCount = new int[maxTouches];
		dotykany = new int[maxTouches];
	}
	
	public virtual void  Update ()
	{
		Kam.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		ZmiekczaniePrzekaznika();
		for (int i = 0; i < Input.touchCount; ++i)
		{
			Ray r;
			// Only Began or Moved touches left of screen centre count here. A touch that drifts
			// right stops updating but does not reset przekaznikX.
			if ((Input.GetTouch(i).phase == TouchPhase.Began && Input.GetTouch(i).position.x < (Screen.width / 2 )) || (Input.GetTouch(i).phase == TouchPhase.Moved && ! (Input.GetTouch(i).position.x >= (Screen.width / 2 ))))
			{
				print("touch" + Input.GetTouch(i).position.x);
				r = Kam.ScreenPointToRay(Input.GetTouch(i).position);
				// Rays only reach 10 units, and only layers in maska are hit.
				if (Physics.Raycast(r, out hit, 10, maska))
				{
					if (hit.transform.name == "btn1")
					{
						Btn1_UiSprite.color = Color.black;
						przekaznikX = - 1;
						print("przekaznikX" + przekaznikX);
					}
					else
					{
						Btn1_UiSprite.color = Color.white;
					}
					if (hit.transform.name == "btn2")
					{
						przekaznikX = 1;
						Btn2_UiSprite.color = Color.black;
					}
					else
					{
						if (Organizer.KontrolX != 1)
						{
						}
						Btn2_UiSprite.color = Color.white;
					}
				}
			}
			if (Input.GetTouch(i).phase == TouchPhase.Ended && ! (Input.GetTouch(i).position.x >= (Screen.width / 2 )))
			{
				przekaznikX = 0;
				Btn1_UiSprite.color = Color.white;
				Btn2_UiSprite.color = Color.white;
			}
		}
	}
	
	/// <summary>
	/// Each pressed frame adds or subtracts 0.1, so liczba reaches about ±1 in roughly ten frames
	/// and stops there. The flags a and b reset liczba to 0 only when the direction changes, so
	/// pressing the same direction again resumes from the current value.
	/// </summary>
	public virtual void  ZmiekczaniePrzekaznika ()
	{
		if ((przekaznikX > 0) && (przekaznikX != 0) && ! (liczba >= 1 ))
		{
			if (! a)
			{
				liczba = 0;
				a = true;
				b = false;
			}
			bb = false;
			cc = false;
			liczba += 0.1f;
		}
		if ((przekaznikX < 0) && (przekaznikX != 0) && ! (liczba <= - 1 ))
		{
			if (! b)
			{
				liczba = 0;
				b = true;
				a = false;
			}
			bb = false;
			cc = false;
			liczba -= 0.1f;
		}
		// On release, the current value is stored once and lerped to 0 as d grows by 3 per second,
		// so it settles in about a third of a second. The next press clears bb and cc.
		if (przekaznikX == 0)
		{
			if (! (liczba <= 0 ))
			{
				if (! bb)
				{
					liczbaTeraz = liczba;
					bb = true;
					d = 0;
				}
				d += 3 * Time.deltaTime;
				liczba = Mathf.Lerp(liczbaTeraz, 0, d);
				print("odejmuje" + l);
			}
			if (! (liczba >= 0 ))
			{
				if (! cc)
				{
					liczbaTeraz = liczba;
					d2 = 0;
					cc = true;
				}
				d2 += 3 * Time.deltaTime;
				liczba = Mathf.Lerp(liczbaTeraz, 0, d2);
			}
		}
		Organizer.KontrolX = liczba;
	}
	
}
