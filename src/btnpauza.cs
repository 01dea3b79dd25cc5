using System;
using UnityEngine;

[Serializable]
public class btnpauza : MonoBehaviour
{
	public GameObject KoniecBtn;

	public GameObject Playbtn;


	public virtual void Start()
	{
	}

	public virtual void OnClick()
	{
		gameObject.SetActive(false);
		KoniecBtn.SetActive(true);
		Playbtn.SetActive(true);
		 
		 var oo = 0;
		 var ooo = KoniecBtn.transform.localPosition;
		 var ppp = ooo.x=oo;
		 KoniecBtn.transform.localPosition = ooo;
		 
		 
		 var oo1 = 0;
		 var ooo1 = Playbtn.transform.localPosition;
		 var ppp1 = ooo1.x=oo1;
		 Playbtn.transform.localPosition = ooo1;
		 
		 
		
		 var ooo2 = KoniecBtn;
		 
		 var hash2 = new System.Collections.Hashtable();
		 
		 hash2.Add("x", -69);
		 hash2.Add("time", 1.4f);
		 hash2.Add("islocal", true);
		 hash2.Add("easetype", "easeOutElastic");
		 hash2.Add("ignoretimescale", true);
		 iTween.MoveTo(ooo2, hash2);
		 
		 
		 var ooo3 = Playbtn;
		 
		 var hash3 = new System.Collections.Hashtable();
		 
		 hash3.Add("x", 69);
		 hash3.Add("time", 1.4f);
		 hash3.Add("islocal", true);
		 hash3.Add("easetype", "easeOutElastic");
		 hash3.Add("ignoretimescale", true);
		 iTween.MoveTo(ooo3, hash3);
		 
		 Org.Pauza = true;
	}
}
