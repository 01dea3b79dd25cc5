/*
 * Patrols its object back and forth between the x limits XL and XR at speed units per second. It
 * reverses only when its world x reaches or passes a limit.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyN : MonoBehaviour
{
	public float XL;
	public float XR;
	public Transform trans;
	public bool ideWPrawo;
	public float speed;
	
	public EnemyN()
	{
		speed = 3;
	}
	
	public virtual void Start()
	{
		trans = gameObject.transform;
	}
	
	public virtual void Update()
	{
		Move();
	}
	
	public virtual void Move()
	{
		// Between the limits the current direction is kept. For XL 0, XR 5 and x 5.01, it turns
		// left and keeps going until x is at or below 0.
		if(trans.position.x >= XR)
			ideWPrawo = false;
		else if(trans.position.x <= XL)
			ideWPrawo = true;
		
		// Translate moves in local space while the limits are checked in world x, so the two only
		// agree when the object is unrotated.
		if(ideWPrawo)
			trans.Translate(new Vector3(speed * Time.deltaTime, 0, 0));
		else if(ideWPrawo == false)
			trans.Translate(new Vector3(-speed * Time.deltaTime, 0, 0));
	}
	
	public virtual void Reset()
	{
	}
}
