/*
 * In Start, reads the saved FZszerowany flag through Load.LoadBool. If the flag is set it shows
 * napisNorm, otherwise napisZszeruj, so exactly one of the two is active. The constructor sets
 * nagroda to 500 and gives a default screenshot file name.
 */
using System;
using UnityEngine;

[Serializable]
public class btnShareFacebook : MonoBehaviour
{
	public Org OrgS;

	private float nagroda;

	public string screenshotFilename;

	public Texture2D tex;

	public GameObject napisZszeruj;

	public GameObject napisNorm;

	public bool FZszerowany;

	public szereFb skr;


	public btnShareFacebook()
	{
		nagroda = 500;
		screenshotFilename = "someScreenshot.png";
	}

	public virtual void Start()
	{
		 FZszerowany = Load.LoadBool("FZszerowany");
		 if (FZszerowany == true)
		 {
		 	napisZszeruj.SetActive(false);
		 	napisNorm.SetActive(true);
		 }
		 else
		 {
		 	napisNorm.SetActive(false);
		 	napisZszeruj.SetActive(true);
		 }
	}
}
