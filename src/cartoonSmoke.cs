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
		skala += timeM * Time.deltaTime;
		 
		 float ooo = Mathf.Lerp(1, 0, skala);
		 var ooo1 = Parti.startColor;
		 var ppp = ooo1.a=ooo;
		 Parti.startColor = ooo1;
		
		if (skala>= 1)
		Destroy(gameObject);
	}
}
