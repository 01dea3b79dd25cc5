/*
 * Springs this object up to 1.2 times its size. It then uses the named callbacks dalej, a 0.3
 * second value tween used as a delay, and Dalej1, which only stops tweening. OnClick runs AnimEnd,
 * which shrinks the object and then disables it through koniec, and sends SlowMoOutFunc3 to
 * OrgObj.
 */
using System;
using UnityEngine;

[Serializable]
public class tutorial3 : MonoBehaviour
{
	public GameObject Calosc;
	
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
		iTween.Stop(gameObject);
		// Calosc starts at a tenth of its size, so AnimStart always plays the same grow from
		// small.
		Calosc.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
		tlo.SetActive(true);
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.4f, "islocal", true, "easetype", "spring", "ignoretimescale", true, "oncomplete", "dalej"));
	}
	
	public virtual void  dalej ()
	{
		iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 8, "time", 0.3f, "onupdate", "value1", "oncomplete", "Dalej1", "ignoretimescale", true));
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
		iTween.Stop(gameObject);
		// If Calosc is inactive, no shrink runs and koniec is not reached from here, but tlo is
		// hidden either way.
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
