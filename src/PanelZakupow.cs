/*
 * Slides a purchase card in and out. WysIn puts karta at local y 800, tweens it down over half a
 * second and shows only the one of the four purchase objects numbered id. WysOut tweens the card
 * back up to 800 and, once the 0.4 s tween is done, deactivates the panel's own object. Setting
 * test or test2 runs WysIn(1) or WysOut on the next frame. wysun records whether the card is in.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class PanelZakupow : MonoBehaviour
{
	public GameObject karta;
	public bool wysun;
	public bool test;
	public bool test2;
	public int zakupNr;
	public GameObject ZakupSmall_1;
	public GameObject ZakupLarge_2;
	public GameObject ZakupMega_3;
	public GameObject ZakupRemove_4;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (test == true)
		{
			test = false;
			WysIn(1);
		}

		if (test2 == true)
		{
			test2 = false;
			StartCoroutine(WysOut());
		}
	}

	public virtual void WysIn(int id)
	{
		Vector3 local;
		local = karta.transform.localPosition;
		// Putting the card at 800 first makes every call slide in from above, even when the card
		// is already in.
		local.y = 800;
		karta.transform.localPosition = local;
		iTween.MoveTo(karta, new Hash() {{"y", 44.71602f}, {"time", 0.5f}, {"islocal", true}, {"easetype", "easeOutQuad"}, {"ignoretimescale", true}});
		wysun = true;
		// An id other than 1 to 4 still slides the card in but leaves the four objects as they
		// were.
		if (id == 1)
		{
			ZakupSmall_1.SetActive(true);
			ZakupLarge_2.SetActive(false);
			ZakupMega_3.SetActive(false);
			ZakupRemove_4.SetActive(false);
			return;
		}

		if (id == 2)
		{
			ZakupSmall_1.SetActive(false);
			ZakupLarge_2.SetActive(true);
			ZakupMega_3.SetActive(false);
			ZakupRemove_4.SetActive(false);
			return;
		}

		if (id == 3)
		{
			ZakupSmall_1.SetActive(false);
			ZakupLarge_2.SetActive(false);
			ZakupMega_3.SetActive(true);
			ZakupRemove_4.SetActive(false);
			return;
		}

		if (id == 4)
		{
			ZakupSmall_1.SetActive(false);
			ZakupLarge_2.SetActive(false);
			ZakupMega_3.SetActive(false);
			ZakupRemove_4.SetActive(true);
		}
	}

	public virtual IEnumerator WysOut()
	{
		iTween.MoveTo(karta, new Hash() {{"y", 800}, {"time", 0.4f}, {"islocal", true}, {"easetype", "easeInOutQuad"}, {"ignoretimescale", true}});
		wysun = false;
		yield return new WaitForSeconds(0.4f);
		// Stopping clears any tween left on the card before the object goes inactive.
		iTween.Stop(karta);
		gameObject.SetActive(false);
	}
}
