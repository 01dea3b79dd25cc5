/*
 * Each frame turns the body to face yosS's direction and switches the body and leg clips when
 * yosS.JumpWlocie changes.
 */
using System;
using UnityEngine;

[Serializable]
public class brzuchAnim : MonoBehaviour
{
	public You yosS;

	public Transform trans;

	public Animation AnimBrzuch;

	public Animation AnimNogi;

	public bool wLocie;


	public virtual void Start()
	{
		trans = gameObject.transform;
	}

	public virtual void Update()
	{
		Move();
	}

	public virtual void Move()
	{
		 
		 if (yosS.mOnRight)
		 {
		 	var lokRoz = trans.localEulerAngles;
		 	lokRoz.y = 0;
		 	trans.localEulerAngles = lokRoz;
		 }
		 else
		 {
		 	var lokRoz = trans.localEulerAngles;
		 	lokRoz.y = 180;
		 	trans.localEulerAngles = lokRoz;
		 }
		 // wLocie holds the last state seen, so each set of clips starts once per change and not
		 // every frame. The second jump clip is queued to follow the first.
		 if (yosS.JumpWlocie && !wLocie)
		 {
		 	wLocie = true;
		 	AnimBrzuch.Play("brzuchSkok");
		 	AnimBrzuch.PlayQueued("brzuchSkok2");
		 	AnimNogi.Play("NigiSkok1");
		 	AnimNogi.PlayQueued("NigiSkok2");	
		 }
		 else if (!yosS.JumpWlocie && wLocie)
		 {
		 	wLocie = false;
		 	AnimBrzuch.Play("brzuchWalk1");
		 	AnimNogi.Play("nogiWalk1");
		 }
	}
}
