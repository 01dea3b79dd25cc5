/*
 * Shows a hit counter that follows a world point on the GUI layer. D plays an alarm whose pitch
 * rises with Org.hiyPolic and shows the count. It sets OrgS flags at 3 and 5 hits, and launches
 * one of three pooled hats from the hit position. LateUpdate tracks the point for 5 s, then the
 * label and hat are hidden.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class HitCombo : MonoBehaviour
{
	public Vector3 TargetS;
	public Camera worldCamera;
	public Camera guiCamera;
	public Transform trans;
	public bool obliczaj;
	public GameObject sourceA;
	public AudioClip AlarmSource;
	public UILabel numerL;
	public GameObject partikle;
	public Org OrgS;
	
	public GameObject[] CzapPolic;
	public int wybrCzapka;
	
	public virtual void Awake()
	{
		trans = transform;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void LateUpdate()
	{
		// Maps the world point to viewport coordinates with the world camera, then back to world
		// space with the GUI camera. Only x and y are copied, so the label keeps its own depth.
		if(obliczaj)
		{
			Vector3 screenPosition = worldCamera.WorldToViewportPoint(TargetS);
			screenPosition = guiCamera.ViewportToWorldPoint(screenPosition);
			var pos = trans.position;
			pos.y = screenPosition.y;
			trans.position = pos;
			
			var pos2 = trans.position;
			pos2.x = screenPosition.x;
			trans.position = pos2;
		}
	}
	
	public virtual IEnumerator D(Vector3 tt)
	{
		sourceA.audio.clip = AlarmSource;
		// Pitch grows by 0.4 per hit: 1 hit gives 0.9, and 5 hits give 2.5.
		sourceA.audio.pitch = 0.5f + Org.hiyPolic / 2.5f;
		sourceA.audio.Play();
		numerL.text = Org.hiyPolic.ToString();
		
		if(Org.hiyPolic == 3)
			OrgS.PolicTrzy = true;
		
		if(Org.hiyPolic == 5)
			OrgS.PolicPiec = true;
		
		// The hat index cycles 0,1,2,0, so CzapPolic needs three entries. Velocity is zeroed
		// before the upward impulse so a reused hat does not keep its old motion.
		if(OrgS.czapPolicId <= 1)
			OrgS.czapPolicId++;
		else
			OrgS.czapPolicId = 0;
		
		CzapPolic[OrgS.czapPolicId].SetActive(true);        
		// The index is saved because czapPolicId is shared and may move on before the 5-second
		// wait ends. The hat hidden afterwards is the one recorded at the latest call.
		wybrCzapka = OrgS.czapPolicId;
		CzapPolic[OrgS.czapPolicId].transform.position = tt;
		CzapPolic[OrgS.czapPolicId].rigidbody.velocity = Vector3.zero;
		CzapPolic[OrgS.czapPolicId].rigidbody.AddForce(new Vector3(0, 2, 0), ForceMode.Impulse);
		
		TargetS = tt;
		obliczaj = true;
		animation.Play();
		yield return new WaitForSeconds(5);
		obliczaj = false;
		gameObject.SetActive(false);
		CzapPolic[wybrCzapka].SetActive(false);
	}
}
