/*
 * On click, opens a web view and waits 1.5 seconds. It then saves the KliknietyTwiter flag, hides
 * matka and adds the nagroda reward of 200 to the coins.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class GetTwiterLike : MonoBehaviour
{
	public Org OrgS;
	public GameObject matka;
	private float nagroda;
	
	public GetTwiterLike()
	{
		nagroda = 200;
	}
	
	public virtual void Start()
	{
	}
	
	public virtual IEnumerator OnClick()
	{
		EtceteraAndroid.showWebView("https://twitter.com/ExampleStudio");
		yield return new WaitForSeconds(1.5f);
		Save.SaveBool("KliknietyTwiter", true);
		matka.SetActive(false);
		OrgS.TotalCoins += nagroda;
	}
}
