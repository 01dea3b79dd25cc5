/*
 * When clicked, opens a fixed social page in an in-app web view through EtceteraAndroid.
 */
using System;
using UnityEngine;

[Serializable]
public class btnFacebook : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void OnClick()
	{
		EtceteraAndroid.showWebView("http://www.facebook.com/examplestudiogames");
	}
}
