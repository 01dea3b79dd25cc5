/*
 * Fades the alpha of Parti's start colour from 1 to 0, then destroys the object.
 */
using System;
using UnityEngine;

[Serializable]
public class cartoonSmoke : MonoBehaviour
{
	public ParticleSystem Parti;

	private float skala;

	public float timeM;


	public cartoonSmoke()
	{
		timeM = 1;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Move();
	}

	public virtual void Move()
	{
		// With timeM at 1, skala reaches 1 after one second, so alpha is 0.5 at half a second. A
		// timeM of 2 halves that time.
		skala += timeM * Time.deltaTime;
		 
		 var kolor = Parti.startColor;
		 kolor.a = Mathf.Lerp(1, 0, skala);
		 Parti.startColor = kolor;
		
		if (skala>= 1)
		Destroy(gameObject);
	}
}
