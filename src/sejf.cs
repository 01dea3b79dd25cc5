/*
 * Breaks a physics object when it hits something hard while visible, or when it touches an object
 * named "B" or "Sh". Breaking deactivates it and passes its position to Org.SejfPoz.
 */
using UnityEngine;
[System.Serializable]
public class sejf : MonoBehaviour {
public float impact;
private Vector3 oldVelocity = new Vector3();
private Vector3 NewVelocity = new Vector3();
public bool widzialny;
public GameObject partikle;
	
public virtual void Start()  {
}

public virtual void OnBecameInvisible()  {
widzialny = false;
}

public virtual void OnBecameVisible()  {
widzialny = true;
}

public virtual void FixedUpdate()  {
if(widzialny)  {
if(rigidbody.velocity.magnitude > 0.1f)  {
// NewVelocity keeps the velocity from the step before the latest one, so at collision time it
// still shows the motion from before the impact. It drops to zero once the body almost stops.
NewVelocity = oldVelocity;
oldVelocity = rigidbody.velocity;
}
else  {
NewVelocity = Vector3.zero;
}
}
}

public virtual void Dostalem()  {
// The particle effect spawns only when the object is visible, but the Org flag and position are
// set either way.
if(widzialny) Instantiate(partikle , transform.position , transform.rotation);
gameObject.SetActive(false);
Org.monKontF = true;
Org.SejfPoz = transform.position;
}

public virtual void OnCollisionEnter(Collision other)  {
if(widzialny)  {
// For example, a velocity of (3, -4) gives an impact of 7, which is above the 5 threshold.
impact = Mathf.Abs(NewVelocity.x) + Mathf.Abs(NewVelocity.y);
if(impact > 5)  {
Dostalem();
}
}
}

public virtual void OnTriggerEnter(Collider other)  {
if(other.gameObject.name == "B")  {
Dostalem();
}
else if(other.gameObject.name == "Sh")  {
Dostalem();
}
}
}
