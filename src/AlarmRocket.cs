/*
 * Shows an alarm marker that follows a target's height on the GUI layer. anim(x) plays the alarm
 * sound, stores the target and turns tracking on; each LateUpdate then copies the target's
 * on-screen height to this object. The sprite blinks twice, but only while OrgSkr.Podstrona is 4,
 * and then the object hides itself.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class AlarmRocket : MonoBehaviour
{
	public virtual void Start()
	{
		trans = base.transform;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void LateUpdate()
	{
		if (obliczaj && Target != null)
		{
			// The target's world point becomes a 0–1 viewport point, and the GUI camera turns that
			// back into its own world space. Only y is copied, so the marker keeps its x and z and
			// slides up and down beside the screen edge.
			Vector3 vector = worldCamera.WorldToViewportPoint(Target.position);
			vector = guiCamera.ViewportToWorldPoint(vector);
			Vector3 position = trans.position;
			position.y = vector.y;
			trans.position = position;
		}
	}
	
	public virtual IEnumerator anim(Transform x)
	{
		sourceA.audio.clip = AlarmSource;
		sourceA.audio.Play();
		Target = x;
		obliczaj = true;
		yield return new WaitForSeconds(0.6f);
		if (OrgSkr.Podstrona == 4)
		{
			spr1.SetActive(true);
		}
		yield return new WaitForSeconds(0.1f);
		spr1.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		if (OrgSkr.Podstrona == 4)
		{
			spr1.SetActive(true);
		}
		yield return new WaitForSeconds(0.1f);
		spr1.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		gameObject.SetActive(false);
		obliczaj = false;
	}
	
	public Transform Target;
	
	public Camera worldCamera;
	
	public Camera guiCamera;
	
	public Transform trans;
	
	public GameObject spr1;
	
	public bool obliczaj;
	
	public GameObject sourceA;
	
	public AudioClip AlarmSource;
	
	public Org OrgSkr;
}
