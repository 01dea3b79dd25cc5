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

	// Update is called once per frame
	void Update () 
	{
		 xAccel = Input.acceleration.x;
		 this.sila = xAccel * 6;
		 rigidbody.AddForce(new Vector3(sila, 0, 0), ForceMode.Acceleration);
	}
	
	void OnCollisionEnter (Collision other)	{
		if(other.gameObject.layer == 19 || other.gameObject.layer == 8)
		{
			Vector3 distance = other.contacts[0].point - transform.position;		
			Vector3 dir = (transform.position - other.contacts[0].point).normalized * forceToAdd;
			rigidbody.AddForceAtPosition(dir, distance, ForceMode.Impulse);
		}else if(other.gameObject.layer == 31)
		{
			Vector3 distance2 = other.contacts[0].point - transform.position;		
			Vector3 dir2 = (transform.position - other.contacts[0].point).normalized * (forceToAdd*2);
			rigidbody.AddForceAtPosition(dir2, distance2, ForceMode.Impulse);
		}
			
		KulkaObj.animation.Play();
	}
}
