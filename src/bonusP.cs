/*
 * Shows a short on-screen bonus popup. D plays the alarm clip at a pitch raised by Org.EcxNal,
 * shows that value on numerL, spawns particles and plays the animation. For two seconds LateUpdate
 * then keeps this object over TargetS as seen through the GUI camera, after which the object
 * deactivates itself.
 */
using System;
using UnityEngine;

[Serializable]
public class bonusP : MonoBehaviour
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

	public virtual void Awake()
	{
		trans = transform;
	}

	public virtual void Update()
	{
	}

	public virtual void LateUpdate()
	{
		if (obliczaj == true)
		{
			// A world point goes to the viewport and then to the GUI camera's world space. Only x
			// and y are copied, so the object keeps its own z.
			Vector3 screenPosition = worldCamera.WorldToViewportPoint(TargetS);
			screenPosition = guiCamera.ViewportToWorldPoint(screenPosition);
			var pos = trans.position;
			pos.y=screenPosition.y;
			trans.position=pos;
			var pos2 = trans.position;
			pos2.x=screenPosition.x;
			trans.position=pos2;
		}
	}

	public virtual System.Collections.IEnumerator D(float tt)
	{
		sourceA.audio.clip = AlarmSource;
		// For example, an EcxNal of 5 gives a pitch of 1 + 5 / 2.5 = 3.
		sourceA.audio.pitch = 1 + Org.EcxNal / 2.5f;
		numerL.text = Org.EcxNal.ToString();
		sourceA.audio.Play();
		Instantiate(partikle , new Vector3(0, tt, 0) , trans.rotation);
		TargetS.x = 0.2f;
		TargetS.y = tt;
		obliczaj = true;
		animation.Play();
		yield return new WaitForSeconds(2);
		obliczaj = false;
		gameObject.SetActive(false);
	}
}
