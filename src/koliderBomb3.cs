/*
 * On trigger contact, hides objects on layers 8 or 17 and asks Org to spawn debris at their
 * position; active objects on layer 16 are sent Dostalem.
 */
using UnityEngine;

public class koliderBomb3 : MonoBehaviour {
	void OnTriggerEnter (Collider other) {
		if(other.gameObject.layer==8 || other.gameObject.layer==17){
			other.gameObject.SetActive(false);
			
			Org.spamSkrawki=true;
			Org.pozSkr=other.gameObject.transform.position;
		}
		else if(other.gameObject.layer==16 && other.gameObject.activeSelf)other.gameObject.SendMessage("Dostalem");
	}
}
