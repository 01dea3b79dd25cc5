/*
 * A police enemy that patrols between xL and xR, turns its model and sensor to match its
 * direction, and can be hit, killed and reset. A hit spawns bomba, hides the officer and head, and
 * activates the next pooled bonus through Org. ZabijMnie plays a short attack during which the
 * officer stands still and cannot be hit.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PoliceOfficer : MonoBehaviour
{
	public bool ideWprawo;
	public Transform trans;
	public float xL;
	public float xR;
	public float speed;
	public Animation Anim;
	private bool AnimWPrawo;
	public Transform animKont;
	public GameObject bomba;
	public bool dostalem;
	public GameObject partikle;
	public Vector3 pozPocz;
	public bool SZedlR;
	public bool reset;
	public GameObject glowa;
	public GameObject zabijak;
	public bool zabijam;
	public Transform czujnik;
	private bool zabity;
	public bool wZanijaniu;
	public GameObject AudioS;
	public AudioClip AudioHit;
	public AudioClip AudioZabity;
	public GameObject[] HitBonus;
	public PoliceOfficer()
	{
		speed = 1f;
	}
	
	public virtual void Awake()
	{
		// The spawn position and starting direction are stored so that Restart can put the officer
		// back exactly as placed.
		pozPocz = transform.localPosition;
		SZedlR = ideWprawo;
	}
	
	public virtual void Start()
	{
		trans = transform;
	}
	
	public virtual void Update()
	{
		Move();
		// Restart only runs from Update, so a reset flag set while the object is inactive takes
		// effect once it is active again.
		Restart();
	}
	
	public virtual void Restart()
	{
		if (reset)
		{
			reset = false;
			ideWprawo = SZedlR;
			trans.localPosition = pozPocz;
			glowa.SetActive(true);
			zabijak.SetActive(false);
			Anim.CrossFade("PolIde1");
			zabity = false;
		}
	}
	
	public virtual void Move()
	{
		// Other code can set dostalem to have the hit handled on this object's next Update.
		if (dostalem)
		{
			dostalem = false;
			Dostalem();
		}
		// The bounds are checked against localPosition while the step below moves the world
		// position. At or below xL the officer turns right, and at or above xR it turns left.
		if (!(trans.localPosition.x > xL))
		{
			ideWprawo = true;
		}
		if (!(trans.localPosition.x < xR))
		{
			ideWprawo = false;
		}
		// While dead (zabity) or attacking (zabijam) the officer keeps its direction but does not
		// move.
		if (ideWprawo && !zabity && !zabijam)
		{
			Vector3 position = trans.position;
			position.x = trans.position.x + speed * Time.deltaTime;
			trans.position = position;
		}
		else if (!ideWprawo && !zabity && !zabijam)
		{
			Vector3 position = trans.position;
			position.x = trans.position.x - speed * Time.deltaTime;
			trans.position = position;
		}
		// AnimWPrawo records the orientation last applied, so the rotation and sensor change only
		// when the direction flips. Heading right puts czujnik at x = +0.2, heading left at -0.2.
		if (ideWprawo && !AnimWPrawo)
		{
			AnimWPrawo = true;
			Vector3 rotation = animKont.localEulerAngles;
			rotation.y = 180;
			animKont.localEulerAngles = rotation;
			Vector3 sensorPosition = czujnik.localPosition;
			sensorPosition.x = 0.2f;
			czujnik.localPosition = sensorPosition;
		}
		else if (!ideWprawo && AnimWPrawo)
		{
			AnimWPrawo = false;
			Vector3 rotation = animKont.localEulerAngles;
			rotation.y = 0;
			animKont.localEulerAngles = rotation;
			Vector3 sensorPosition = czujnik.localPosition;
			sensorPosition.x = -0.2f;
			czujnik.localPosition = sensorPosition;
		}
	}
	
	public virtual void Dostalem()
	{
		// Hits are ignored during the attack window (wZanijaniu) and after death, so an officer
		// can drop only one bomba and one bonus per life.
		if (!wZanijaniu && !zabity)
		{
			zabity = true;
			UnityEngine.Object.Instantiate(bomba, trans.position, trans.rotation);
			gameObject.SetActive(false);
			glowa.SetActive(false);
			WypuBonus();
		}
	}
	
	public virtual void Dostalem2()
	{
		gameObject.SetActive(false);
		glowa.SetActive(false);
		AudioS.audio.clip = AudioZabity;
		AudioS.audio.pitch = 1f;
		AudioS.audio.Play();
	}
	
	public virtual void WypuBonus()
	{
		// hitBonusId cycles through 0, 1 and 2. Starting from 0 it gives 1, 2, 0, 1 and so on, so
		// HitBonus needs at least three entries.
		if (Org.hitBonusId <= 1)
		{
			Org.hitBonusId++;
		}
		else
		{
			Org.hitBonusId = 0;
		}
		Org.hiyPolic++;
		HitBonus[Org.hitBonusId].SetActive(true);
		// The chosen bonus is activated first, then receives "D" with the officer's position.
		HitBonus[Org.hitBonusId].SendMessage("D", trans.position);
	}
	
	public virtual IEnumerator ZabijMnie()
	{
		// Both flags are set before the first yield, so the officer stops and cannot be hit from
		// the moment the attack starts.
		wZanijaniu = true;
		zabijam = true;
		Anim.Play("PolHit");
		yield return new WaitForSeconds(0.2f);
		AudioS.audio.clip = AudioHit;
		AudioS.audio.pitch = 1f;
		AudioS.audio.Play();
		// zabijak is active for only 0.1 seconds, beginning 0.2 seconds after the attack animation
		// starts.
		zabijak.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		zabijak.SetActive(false);
		zabijam = false;
		wZanijaniu = false;
		Anim.CrossFade("PolIde1");
	}
}
