/*
 * Enemy that patrols between xL and xR, attacks when it sees the player and can be killed and
 * reset. Other code talks to it through public flags. widze starts Atakuj, dostalem starts
 * Dostalem, and reset restores the starting state. Update clears each flag as it acts, so every
 * signal runs once. Awake saves the start position and direction before Start, so that Restart can
 * put them back.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BabciaN : MonoBehaviour
{
	public BabciaN()
	{
		// Default walk speed in units per second. A serialized value replaces it.
		speed = 1;
	}
	
	public virtual void Awake()
	{
		pozPocz = transform.localPosition;
		SZedlR = ideWprawo;
	}
	
	public virtual void Start()
	{
		trans = transform;
		Anim.CrossFade("Bidzie");
		// Starting direction decides which way the model faces: y 0 with the sensor at x 0.2 for
		// right, y 180 with it at -0.2 for left. The rotation checks match exactly 180 or 0, so
		// any other start angle is left unchanged.
		if (ideWprawo)
		{
			if (animKont.localEulerAngles.y == 180)
			{
				AnimWPrawo = true;
				Vector3 localRotation = animKont.localEulerAngles;
				localRotation.y = 0;
				animKont.localEulerAngles = localRotation;
				Vector3 localPosition = this.czujnik.localPosition;
				localPosition.x = 0.2f;
				this.czujnik.localPosition = localPosition;
			}
		}
		else
		{
			if (animKont.localEulerAngles.y == 0)
			{
				AnimWPrawo = false;
				Vector3 localRotation2 = animKont.localEulerAngles;
				localRotation2.y = 180;
				animKont.localEulerAngles = localRotation2;
				Vector3 localPosition2 = this.czujnik.localPosition;
				localPosition2.x = -0.2f;
				this.czujnik.localPosition = localPosition2;
			}
		}
		this.zabijak.SetActive(false);
	}
	
	public virtual void Update()
	{
		Move();
		Restart();
		if (dostalem)
		{
			dostalem = false;
			StartCoroutine_Auto(Dostalem());
		}
		if (widze)
		{
			widze = false;
			StartCoroutine_Auto(Atakuj());
		}
	}
	
	/// <summary>
	/// Puts the start position and direction back, revives the enemy and ends any attack. The
	/// facing setup matches the one in Start.
	/// </summary>
	public virtual void Restart()
	{
		if (reset)
		{
			reset = false;
			widze = false;
			zabita = false;
			ideWprawo = SZedlR;
			trans.localPosition = pozPocz;
			glowa.SetActive(true);
			this.zabijak.SetActive(false);
			Anim.CrossFade("Bidzie");
			czujnikObj.SetActive(true);
			atakuje = false;
			if (ideWprawo)
			{
				if (animKont.localEulerAngles.y == 180)
				{
					AnimWPrawo = true;
					Vector3 localRotation = animKont.localEulerAngles;
					localRotation.y = 0;
					animKont.localEulerAngles = localRotation;
					Vector3 localPosition = this.czujnik.localPosition;
					localPosition.x = 0.2f;
					this.czujnik.localPosition = localPosition;
					return;
				}
			}
			if (!ideWprawo)
			{
				if (animKont.localEulerAngles.y == 0)
				{
					AnimWPrawo = false;
					Vector3 localRotation2 = animKont.localEulerAngles;
					localRotation2.y = 180;
					animKont.localEulerAngles = localRotation2;
					Vector3 localPosition2 = this.czujnik.localPosition;
					localPosition2.x = -0.2f;
					this.czujnik.localPosition = localPosition2;
				}
			}
		}
	}
	
	public virtual void Move()
	{
		// The turn tests use !(x > xL) and !(x < xR), so touching a bound exactly also turns the
		// enemy around.
		if (!(trans.localPosition.x > xL))
		{
			ideWprawo = true;
		}
		if (!(trans.localPosition.x < xR))
		{
			ideWprawo = false;
		}
		// Movement stops while attacking or dead, but the direction can still change. At speed 1
		// and 60 fps, each step is about 0.017 units.
		if (ideWprawo && !atakuje && !zabita)
		{
			Vector3 position = trans.position;
			position.x = trans.position.x + speed * Time.deltaTime;
			trans.position = position;
		}
		else if (!ideWprawo && !atakuje && !zabita)
		{
			Vector3 position2 = trans.position;
			position2.x = trans.position.x - speed * Time.deltaTime;
			trans.position = position2;
		}
		// AnimWPrawo holds the current facing, so the model and sensor flip only on the frame the
		// direction changes.
		if (ideWprawo && !AnimWPrawo && !zabita)
		{
			AnimWPrawo = true;
			Vector3 localRotation = animKont.localEulerAngles;
			localRotation.y = 0;
			animKont.localEulerAngles = localRotation;
			Vector3 localPosition = this.czujnik.localPosition;
			localPosition.x = 0.2f;
			this.czujnik.localPosition = localPosition;
		}
		else if (!ideWprawo && AnimWPrawo && !zabita)
		{
			AnimWPrawo = false;
			Vector3 localRotation2 = animKont.localEulerAngles;
			localRotation2.y = 180;
			animKont.localEulerAngles = localRotation2;
			Vector3 localPosition2 = this.czujnik.localPosition;
			localPosition2.x = -0.2f;
			this.czujnik.localPosition = localPosition2;
		}
	}
	
	/// <summary>
	/// Death: sound, hit particles, the death clip and the head hidden. After 0.5 s a second effect
	/// appears 0.5 above Glowa.
	/// </summary>
	public virtual IEnumerator Dostalem()
	{
		SourceA.audio.clip = SoundKill;
		SourceA.audio.pitch = 1f;
		SourceA.audio.Play();
		zabita = true;
		Instantiate(partikle, trans.position, trans.rotation);
		Anim.CrossFade("Bzabita");
		glowa.SetActive(false);
		yield return new WaitForSeconds(0.5f);
		Instantiate(baPartikle, new Vector3(Glowa.position.x, Glowa.position.y + 0.5f, Glowa.position.z), Glowa.rotation);
	}
	
	/// <summary>
	/// The enemy stops, plays the hit clip, and after 0.2 s plays the sound and turns on the
	/// zabijak hitbox for 0.5 s. It then turns the sensor back on and 0.5 s later walks again,
	/// unless it was killed meanwhile.
	/// </summary>
	public virtual IEnumerator Atakuj()
	{
		if (!zabita)
		{
			atakuje = true;
			if (!zabita)
			{
				Anim.CrossFade("BHit");
			}
			yield return new WaitForSeconds(0.2f);
			SourceA.audio.clip = SoundHit;
			SourceA.audio.pitch = 1f;
			SourceA.audio.Play();
			this.zabijak.SetActive(true);
			yield return new WaitForSeconds(0.5f);
			this.zabijak.SetActive(false);
			czujnikObj.SetActive(true);
			yield return new WaitForSeconds(0.5f);
			if (!zabita)
			{
				Anim.CrossFade("Bidzie");
				atakuje = false;
			}
		}
	}
	
	public bool ideWprawo;
	
	/// <summary>
	/// Starting direction saved in Awake for Restart.
	/// </summary>
	public bool SZedlR;
	
	public Transform trans;
	
	public float xL;
	
	public float xR;
	
	public float speed;
	
	public Animation Anim;
	
	public Transform animKont;
	
	public GameObject partikle;
	
	public Vector3 pozPocz;
	
	public bool reset;
	
	public GameObject glowa;
	
	public Transform czujnik;
	
	public GameObject czujnikObj;
	
	public bool widze;
	
	public bool dostalem;
	
	public bool atakuje;
	
	private bool AnimWPrawo;
	
	public GameObject zabijak;
	
	public bool zabita;
	
	public GameObject baPartikle;
	
	public Transform Glowa;
	
	public GameObject SourceA;
	
	public AudioClip SoundKill;
	
	public AudioClip SoundHit;
}
