/*
 * Pushes the ball away from each collision with layers 13 or 31 and counts those hits down from
 * Life, destroying it at zero; it also deactivates any layer-30 trigger it enters.
 */
using UnityEngine;

[System.Serializable]
public class kulka2 : MonoBehaviour {
	
	public float forceToAdd = 4;
	public float sila;
	public float Life = 15;
	
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter (Collision other)	{
		if(other.gameObject.layer == 31 || other.gameObject.layer == 13)
		{
			Life = Life -1;
			Vector3 dir = (transform.position - other.contacts[0].point).normalized * forceToAdd;
			rigidbody.AddForceAtPosition(dir, other.contacts[0].point, ForceMode.Impulse);
			
			print(other.contacts[0].point);
		}
		// This is checked on every collision, so with the default of 15 the fifteenth qualifying
		// hit destroys the ball.
		if(Life <= 0)
		{
			Dostalem();
		}
		
	}
	
	void Dostalem()
	{
		
		Destroy(gameObject);
	}
	
	void OnTriggerEnter (Collider other) {
		if(other.gameObject.layer == 30)
		{
			other.gameObject.SetActive(false);
		}
	}
}
