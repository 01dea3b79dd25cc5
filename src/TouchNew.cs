/*
 * Turns swipes into gameplay flags or menu page changes, depending on ObsM.WMenu. Outside the
 * menu, a down swipe while the player is grounded sets Player.rozw, and bombaWystrzelona blocks a
 * repeat for 0.3 seconds. Left, right and up swipes set the static You.jump. In the menu, left and
 * right swipes move ObsM.GlMenuNr between pages, and each change starts Opoznienie, which locks
 * further changes for half a second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TouchNew : MonoBehaviour
{

	public You Player;
	public bool bombaWystrzelona = false;
	public float touchxStart;
	public float touchxEnd;
	public ObslMenu ObsM;
	public bool opoz = false;
	
	// Use this for initialization
	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// A coroutine starts on every frame. While bombaWystrzelona is true, each one waits 0.3
		// seconds, so the flag clears about 0.3 seconds after the down swipe.
		StartCoroutine(OdliczanieF());
	}
	
	public virtual IEnumerator OdliczanieF ()
	{
		if (bombaWystrzelona) {
			yield return new WaitForSeconds(0.3f);
			bombaWystrzelona=false;
		}
	}
	
	public virtual void On_Swipe (Gesture gesture)
	{
		if (!ObsM.WMenu) {
			if ((gesture.swipe==EasyTouch.SwipeType.Down)&&((!bombaWystrzelona)&&this.Player.mOnGround)) {
				this.Player.rozw=true;
				bombaWystrzelona=true;
			}
			if ((gesture.swipe==EasyTouch.SwipeType.Left)||((gesture.swipe==EasyTouch.SwipeType.Right)||(gesture.swipe==EasyTouch.SwipeType.Up))) {
				You.jump=true;
			}
		} else if (ObsM.WMenu&&(gesture.swipe==EasyTouch.SwipeType.Left)) {
			// Only the first matching branch runs, and every branch needs !opoz, so swipes during
			// the 0.5 second lock leave the page unchanged. Where pages 0, 2, 3 and 5 lead depends
			// on BylaGra.
			if ((ObsM.GlMenuNr==1)&&(!opoz)) {
				ObsM.GlMenuNr=0;
				StartCoroutine(Opoznienie());
			} else if ((ObsM.GlMenuNr==0)&&((!opoz)&&(!ObsM.BylaGra))) {
				ObsM.GlMenuNr=2;
				StartCoroutine(Opoznienie());
			} else if ((ObsM.GlMenuNr==0)&&((!opoz)&&ObsM.BylaGra)) {
				ObsM.GlMenuNr=3;
				StartCoroutine(Opoznienie());
			} else if ((ObsM.GlMenuNr==(-1))&&(!opoz)) {
				ObsM.GlMenuNr=1;
				StartCoroutine(Opoznienie());
			} else if ((ObsM.GlMenuNr==3)&&((!opoz)&&ObsM.BylaGra)) {
				ObsM.GlMenuNr=2;
				StartCoroutine(Opoznienie());
			} else if ((ObsM.GlMenuNr==5)&&((!opoz)&&ObsM.BylaGra)) {
				ObsM.GlMenuNr=2;
				StartCoroutine(Opoznienie());
			}
		} else if (ObsM.WMenu&&(gesture.swipe==EasyTouch.SwipeType.Right)) {
			if ((ObsM.GlMenuNr==2)&&((!opoz)&&(!ObsM.BylaGra))) {
				ObsM.GlMenuNr=0;
				StartCoroutine(Opoznienie());
			} else if ((ObsM.GlMenuNr==0)&&(!opoz)) {
				ObsM.GlMenuNr=1;
				StartCoroutine(Opoznienie());
			} else if ((ObsM.GlMenuNr==5)&&((!opoz)&&(!ObsM.BylaGra))) {
				ObsM.GlMenuNr=2;
				StartCoroutine(Opoznienie());
			} else if ((ObsM.GlMenuNr==1)&&(!opoz)) {
				ObsM.GlMenuNr=-1;
				StartCoroutine(Opoznienie());
			} else if ((ObsM.GlMenuNr==2)&&((!opoz)&&ObsM.BylaGra)) {
				ObsM.GlMenuNr=3;
				StartCoroutine(Opoznienie());
			} else if ((ObsM.GlMenuNr==3)&&((!opoz)&&ObsM.BylaGra)) {
				ObsM.GlMenuNr=0;
				StartCoroutine(Opoznienie());
			} else if ((ObsM.GlMenuNr==5)&&((!opoz)&&ObsM.BylaGra)) {
				ObsM.GlMenuNr=0;
				StartCoroutine(Opoznienie());
			}
		}
	}
	
	public virtual IEnumerator Opoznienie ()
	{
		opoz=true;
		yield return new WaitForSeconds(0.5f);
		opoz=false;
	}
}
