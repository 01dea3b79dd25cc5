/*
 * When clicked, opens a fixed social page in an in-app web view through EtceteraAndroid.
 */
using System;
using UnityEngine;

[Serializable]
public class btnTwitter : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void OnClick()
	{
		EtceteraAndroid.showWebView("https://twitter.com/Example_Studio");
	}
}
