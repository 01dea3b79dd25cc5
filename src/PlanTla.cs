/*
 * Gives parallax. Each frame the object sits at its start position plus the camera's movement
 * since Start, divided by przsuniecie on x and by przsuniecieY on y. With 2, a camera move of 10
 * to the right moves the object 5 to the right.
 */
using System;
using UnityEngine;

[Serializable]
public class PlanTla : MonoBehaviour
{
	public float przsuniecie = 2;
	public float przsuniecieY = 2;
	public Transform cameraTrams;
	public Transform myTrans;
	public float pozycjaPoczatkowaX;
	public float camPoczatkowaX;
	public float camPoczatkoway;
	public float pozycjaPoczatkoway;

	public virtual void Start()
	{
		myTrans = gameObject.transform;
		camPoczatkowaX = cameraTrams.position.x;
		camPoczatkoway = cameraTrams.position.y;
		pozycjaPoczatkowaX = myTrans.position.x;
		pozycjaPoczatkoway = myTrans.position.y;
	}

	public virtual void Update()
	{
		// This is the start x plus (camera x minus camera start x) divided by przsuniecie.
		var x = pozycjaPoczatkowaX - (camPoczatkowaX / przsuniecie - cameraTrams.position.x / przsuniecie);
		Vector3 position;
		position = myTrans.position;
		position.x = x;
		myTrans.position = position;
		var y = pozycjaPoczatkoway - (camPoczatkoway / przsuniecieY - cameraTrams.position.y / przsuniecieY);
		Vector3 position2;
		position2 = myTrans.position;
		position2.y = y;
		myTrans.position = position2;
	}
}
