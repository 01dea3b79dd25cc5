/*
 * Steers a ball by sideways device tilt each physics step and kicks it away from contacts with
 * layers 8, 19 or 31, playing KulkaObj's animation on every collision.
 */
using UnityEngine;

[System.Serializable]
public class kulka : MonoBehaviour {
	
	public float forceToAdd = 4;
	public float xAccel;
	public float sila;
	public GameObject KulkaObj;
	
	void Start ()
	{
	
	}

	// FixedUpdate is called once per physics step
	void FixedUpdate () 
	{
		 // A tilt of 0.5 gives sila 3, and Acceleration mode ignores the ball's mass.
		 xAccel = Input.acceleration.x;
		 this.sila = xAccel * 6;
		 rigidbody.AddForce(new Vector3(sila, 0, 0), ForceMode.Acceleration);
	}
	
	void OnCollisionEnter (Collision other)	{
		if(other.gameObject.layer == 19 || other.gameObject.layer == 8)
		{
			Vector3 dir = (transform.position - other.contacts[0].point).normalized * forceToAdd;
			rigidbody.AddForceAtPosition(dir, other.contacts[0].point, ForceMode.Impulse);
		}else if(other.gameObject.layer == 31)
		{
			// Layer 31 gets twice the impulse: 8 instead of 4 with the default.
			Vector3 dir2 = (transform.position - other.contacts[0].point).normalized * (forceToAdd*2);
			rigidbody.AddForceAtPosition(dir2, other.contacts[0].point, ForceMode.Impulse);
		}
			
		KulkaObj.animation.Play();
	}
}
