/*
 * Springs this object to 1.2 times its size while TelKont rocks to -18 degrees on z and back in a
 * ping-pong loop. The scale tween has no oncomplete, so AnimStart does not lead on to dalej or
 * Dalej1. OnClick runs AnimEnd, which stops both tweens, shrinks the object and then disables it
 * through koniec, and sends SlowMoOutFunc3 to OrgObj.
 */
using System;
using UnityEngine;

[Serializable]
public class tutorial4 : MonoBehaviour
{
	public GameObject Calosc;
	
	public GameObject TelKont;
	
	public GameObject ASpurce;
	
	public AudioClip Sound1;
	
	public AudioClip Sound2;
	
	public bool test;
	
	public GameObject OrgObj;
	
	public GameObject tlo;
	
	public virtual void  Start ()
	{
	}
	
	public virtual void  Update ()
	{
	}
	
	public virtual void  AnimStart ()
	{
		iTween.Stop(TelKont);
		iTween.Stop(gameObject);
		Calosc.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
		tlo.SetActive(true);
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.4f, "islocal", true, "easetype", "spring", "ignoretimescale", true));
		// A pingpong tween repeats without end, so within this class only the iTween.Stop in
		// AnimEnd ends the rocking.
		iTween.RotateTo(TelKont, iTween.Hash("z", - 18, "time", 0.4f, "islocal", true, "easetype", "easeInOutQuad", "ignoretimescale", true, "looptype", "pingpong"));
	}
	
	public virtual void  dalej ()
	{
	}
	
	public virtual void  Dalej1 ()
	{
		iTween.Stop(gameObject);
	}
	
	public virtual void  Dalej2 ()
	{
	}
	
	public virtual void  AnimEnd ()
	{
		// TelKont is stopped before the shrink so that its loop does not carry on separately.
		iTween.Stop(TelKont);
		iTween.Stop(gameObject);
		if (Calosc.activeSelf)
		{
			iTween.ScaleTo(gameObject, iTween.Hash("x", 0.1f, "y", 0.1f, "time", 0.4f, "islocal", true, "easetype", "spring", "ignoretimescale", true, "oncomplete", "koniec"));
		}
		tlo.SetActive(false);
	}
	
	public virtual void  koniec ()
	{
		gameObject.SetActive(false);
	}
	
	public virtual void  value1 ( float x  )
	{
	}
	
	public virtual void  OnClick ()
	{
		AnimEnd();
		OrgObj.SendMessage("SlowMoOutFunc3");
	}
	
}
