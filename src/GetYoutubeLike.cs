/*
 * On click, opens a web view and waits 1.5 seconds. It then saves the kliknietyYoutube flag, hides
 * the matka object and adds the nagroda reward of 200 coins to OrgS.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class GetYoutubeLike : MonoBehaviour
{
	public Org OrgS;
	public GameObject matka;
	private float nagroda;
	
	public GetYoutubeLike()
	{
		nagroda = 200;
	}
	
	public virtual void Start()
	{
	}
	
	public virtual IEnumerator OnClick()
	{
		EtceteraAndroid.showWebView("https://www.youtube.com/user/examplestudiogames");
		yield return new WaitForSeconds(1.5f);
		Save.SaveBool("kliknietyYoutube", true);
		matka.SetActive(false);
		OrgS.TotalCoins += nagroda;
	}
}
