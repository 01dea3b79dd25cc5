/*
 * Switches the player over to its kulka component when a layer 13 object first enters this
 * trigger. The trigger plays AudioC, sends OdpTut3 while the saved tut3Byl count is 0, stores the
 * incoming velocity and sets KasynoSkr.IsInside. ZaminiajPlayera then sets up the player's
 * rigidbody and components, and wlaczony stops the trigger from running twice.
 */
using System;
using UnityEngine;

[Serializable]
public class wlacznikKulki : MonoBehaviour
{
	public bool wlaczony;
	
	public You PalyerS;
	
	public GameObject Player;
	
	public kulka kulaS;
	
	public Vector3 velocityMy;
	
	public bool bylDop;
	
	public KasynoS KasynoSkr;
	
	public Org OrgSkr;
	
	public GameObject OrgObj;
	
	public GameObject ASourceB;
	
	public AudioClip AudioC;
	
	public virtual void  Start ()
	{
		// KasynoSkr must be assigned before Start, because both Org references are read from it.
		ASourceB = Org.AsourceB;
		OrgSkr = KasynoSkr.OrgSkr;
		OrgObj = KasynoSkr.OrgObj;
	}
	
	public virtual void  Update ()
	{
	}
	
	public virtual void  OnTriggerEnter ( Collider other  )
	{
		if (other.gameObject.layer == 13 && ! wlaczony)
		{
			// tut3Byl is incremented and saved, so OdpTut3 is sent only while the stored count is
			// still 0.
			if (OrgSkr.tut3Byl == 0)
			{
				Tutorial3();
			}
			ASourceB.audio.clip = AudioC;
			ASourceB.audio.pitch = 1.4f;
			ASourceB.audio.Play();
			bylDop = false;
			Player = other.gameObject;
			// For a kinematic body, velocityMy keeps its previous value, and that value is applied
			// to the rigidbody later.
			if (! Player.rigidbody.isKinematic)
			{
				velocityMy = other.gameObject.rigidbody.velocity;
			}
			KasynoSkr.IsInside = true;
			ZaminiajPlayera();
		}
	}
	
	public virtual void  Tutorial3 ()
	{
		OrgSkr.tut3Byl = OrgSkr.tut3Byl + 1;
		Save.SaveInt("tut3Byl", OrgSkr.tut3Byl);
		OrgObj.SendMessage("OdpTut3");
	}
	
	public virtual void  ZaminiajPlayera ()
	{
		wlaczony = true;
		PalyerS = (You) Player.GetComponent(typeof(You));
		kulaS = (kulka) Player.GetComponent(typeof(kulka));
		kulaS.enabled = true;
		// When WrakiecieJest is set, only kulka is enabled and the rest of the switch is skipped.
		if (! PalyerS.WrakiecieJest)
		{
			// An active dopalacz is cancelled here, and bylDop records that so the velocity choice
			// below changes.
			if (PalyerS.dopalacz)
			{
				if (! PalyerS.WrakiecieJest)
				{
					Player.rigidbody.isKinematic = false;
					PalyerS.dopalacz = false;
					PalyerS.dopBlokada = false;
					PalyerS.cam.dampHigh = 1;
					Org.Dopalacz = false;
					bylDop = true;
				}
				PalyerS.bombShild.SetActive(false);
			}
			PalyerS.enabled = false;
			((BoxCollider) Player.GetComponent(typeof(BoxCollider))).enabled = false;
			PalyerS.KulkaObj.SetActive(true);
			Org.wKasynie = true;
			// Z position and X and Y rotation are frozen, so the body moves in the XY plane and
			// spins only about z.
			Player.rigidbody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
			Player.rigidbody.useGravity = true;
			Player.rigidbody.angularDrag = 1;
			Player.rigidbody.drag = 2;
			PalyerS.KontLudekObg.SetActive(false);
			Player.rigidbody.velocity = velocityMy;
			iTween.MoveTo(PalyerS.KamHolder0, iTween.Hash("y", 1.5f, "islocal", true, "time", 2, "easetype", "easeInOutCubic"));
			// Without a cancelled dopalacz, x velocity becomes 4 when mOnRight is set and -4
			// otherwise. After one, x becomes 0 and y becomes -6.
			if (PalyerS.mOnRight && ! bylDop)
			{
				Vector3 predkosc = Player.rigidbody.velocity;
				predkosc.x = 4;
				Player.rigidbody.velocity = predkosc;
			}
			else
			{
				if (! PalyerS.mOnRight && ! bylDop)
				{
					Vector3 predkosc = Player.rigidbody.velocity;
					predkosc.x = - 4;
					Player.rigidbody.velocity = predkosc;
				}
				else
				{
					if (bylDop)
					{
						Vector3 predkosc = Player.rigidbody.velocity;
						predkosc.x = 0;
						Player.rigidbody.velocity = predkosc;
						predkosc = Player.rigidbody.velocity;
						predkosc.y = - 6;
						Player.rigidbody.velocity = predkosc;
					}
				}
			}
		}
	}
	
}
