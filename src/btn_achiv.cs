/*
 * When clicked, loads the AchivShow prefab from Resources. It places a copy under the object named
 * Others at the local offset pozY, with unit scale.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class btn_achiv : MonoBehaviour
{
	public bool poczka;

	public virtual void Start()
	{
	}

	public virtual void OnClick()
	{
		 var pozY = new Vector3(0f, 2.773698f, 0f);
		 GameObject wzor = (GameObject)Resources.Load("AchivShow");
		 var cont = GameObject.Find("Others").transform;
		 
		 // Every click starts pocz, which holds poczka true for one second. A click during that
		 // second opens no new window.
		 if (!poczka)
		 {
			 var okno = (GameObject)Instantiate(wzor, cont.position, cont.rotation);
			 okno.transform.parent = cont;
			 okno.transform.localScale = new Vector3(1f,1f,1f);
			 okno.transform.localPosition = (pozY);
		 }
		 
		 StartCoroutine(pocz());
	}

	public virtual IEnumerator pocz()
	{
		 poczka = true;
		 
		 yield return new WaitForSeconds(1);
		 
		 poczka = false;
	}
}
