/*
 * When clicked, opens a fixed games page in an in-app web view through EtceteraAndroid.
 */
using System;
using UnityEngine;

[Serializable]
public class btnOtherGames : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void OnClick()
	{
		EtceteraAndroid.showWebView("http://www.studio.example/our-games/");
	}
}
