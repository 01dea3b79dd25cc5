/*
 * Moves the rigidbody sideways at speed 5 and reverses direction at the x limits; the y and z
 * velocity are kept.
 */
using UnityEngine;

public class you2 : MonoBehaviour {

	public Transform trans;
	public bool wPrawo;
	
	public void Start () {
	
		trans = gameObject.transform;
	}
	
		
		
	public void Update () {
	
	move();
	}
	
	public void move() {
		if (wPrawo == false)
			{
				Vector3 v = rigidbody.velocity;
				v.x = -5;
				rigidbody.velocity = v;
			}
			else
			{
				Vector3 v = rigidbody.velocity;
				v.x = 5;
				rigidbody.velocity = v;
			}
			
			// Direction flips only once x <= -1.3 or x >= 1.2; between these limits wPrawo keeps
			// its last value.
			if (!(trans.position.x > -1.3f))
			  {
				wPrawo = true;
			  }
			else
			 {
				 if (!(trans.position.x < 1.2f))
				 {
					 wPrawo = false;
				 }
			 }
	
	}
	
}
