/*
 * When clicked, asks EtceteraAndroid to show a prompt to rate the app, with a fixed title and
 * message.
 */
using System;
using UnityEngine;

[Serializable]
public class btnRateApp : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void OnClick()
	{
		EtceteraAndroid.askForReviewNow("Do you like this game?", "Please rate so we can keep the free updates coming", false);
	}
}
