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
			if (OrgSkr.tut3Byl == 0)
			{
				Tutorial3();
			}
			ASourceB.audio.clip = AudioC;
			ASourceB.audio.pitch = 1.4f;
			ASourceB.audio.Play();
			bylDop = false;
			Player = other.gameObject;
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
		bool adb;
		adb = true;
		wlaczony = true;
		PalyerS = (You) Player.GetComponent(typeof(You));
		kulaS = (kulka) Player.GetComponent(typeof(kulka));
		kulaS.enabled = true;
		if (! PalyerS.WrakiecieJest)
		{
			if (PalyerS.dopalacz == adb)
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
			Player.rigidbody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
			Player.rigidbody.useGravity = true;
			Player.rigidbody.angularDrag = 1;
			Player.rigidbody.drag = 2;
			PalyerS.KontLudekObg.SetActive(false);
			Player.rigidbody.velocity = velocityMy;
			iTween.MoveTo(PalyerS.KamHolder0, iTween.Hash("y", 1.5f, "islocal", true, "time", 2, "easetype", "easeInOutCubic"));
			if (PalyerS.mOnRight == adb && ! bylDop)
			{
				int tempVar_0;
				Vector3 tempVar_1;
				Vector3 temp_vector_0;
				tempVar_0 = 4;
				temp_vector_0 = Player.rigidbody.velocity;
				temp_vector_0.x = tempVar_0;
				tempVar_1 = temp_vector_0;
				Player.rigidbody.velocity = tempVar_1;
			}
			else
			{
				if (! PalyerS.mOnRight && ! bylDop)
				{
					int tempVar_2;
					Vector3 tempVar_3;
					Vector3 temp_vector_1;
					tempVar_2 = - 4;
					temp_vector_1 = Player.rigidbody.velocity;
					temp_vector_1.x = tempVar_2;
					tempVar_3 = temp_vector_1;
					Player.rigidbody.velocity = tempVar_3;
				}
				else
				{
					if (bylDop == adb)
					{
						int tempVar_4;
						Vector3 tempVar_5;
						Vector3 temp_vector_2;
						Vector3 temp_vector_3;
						tempVar_4 = 0;
						temp_vector_2 = Player.rigidbody.velocity;
						temp_vector_2.x = tempVar_4;
						tempVar_5 = temp_vector_2;
						Player.rigidbody.velocity = tempVar_5;
						int tempVar_6;
						tempVar_6 = - 6;
						temp_vector_3 = Player.rigidbody.velocity;
						temp_vector_3.y = tempVar_6;
						Player.rigidbody.velocity = temp_vector_3;
					}
				}
			}
		}
	}
	
}
