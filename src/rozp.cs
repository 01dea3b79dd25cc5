/*
 * Reacts to what enters this trigger by tag. A "Sciana" object is destroyed and replaced by a
 * particle effect at its spot. A "Szyba" object is handled the same way with a glass effect, and
 * Organizer.szklo is set. An "Enemy" object is sent the Dostalem message.
 */
using UnityEngine;
[System.Serializable]
public class rozp : MonoBehaviour {
public GameObject parikle;
public GameObject parikleSzklo;
	
public virtual void Start()  {
}

public virtual void Update()  {
}

public virtual void OnTriggerEnter(Collider other)  {
if(other.gameObject.tag == "Sciana")  {
Destroy(other.gameObject);
// The position can still be read after Destroy because destruction is deferred to the end of the
// frame.
Instantiate(parikle , other.gameObject.transform.position , other.gameObject.transform.rotation);
}
else if(other.gameObject.tag == "Szyba")  {
Organizer.szklo = true;
Destroy(other.gameObject);
Instantiate(parikleSzklo , other.gameObject.transform.position , other.gameObject.transform.rotation);
}
else if(other.gameObject.tag == "Enemy") other.gameObject.SendMessage("Dostalem");
}
}
