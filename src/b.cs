/*
 * For a layer-19 body other than matka that lies more than 0.2 below it and within matka's width,
 * sends Dostalem; otherwise hides layer 8 or 17 objects and reports their position to Org unless
 * Org.Reset is set.
 */
using UnityEngine;

[System.Serializable]
public class b : MonoBehaviour {
	public GameObject matka;
	public float szerokosc;

	public virtual void Awake (){
		szerokosc=matka.collider.bounds.size.x;
	}

	public virtual void Update (){

	
	}

	public virtual void OnTriggerEnter ( Collider other  ){
		if(other.gameObject!=matka && other.gameObject.layer==19) {
			// E.g. szerokosc 2 with this object at x 5 accepts only bodies with x strictly between
			// 4 and 6.
			if(!(other.gameObject.transform.position.y +.2f >= transform.position.y)) {
				if(!(transform.position.x-szerokosc/2 >= other.gameObject.transform.position.x)) {
					if (!(transform.position.x+szerokosc/2 <= other.gameObject.transform.position.x)){
						if(other.gameObject.rigidbody!=null) other.gameObject.SendMessage("Dostalem");
						return;
					}
				}
			}
		}
		if((other.gameObject.layer == 8&& other.gameObject.layer != 16)||other.gameObject.layer == 17){
			if(!Org.Reset){
				other.gameObject.SetActive(false);
				Org.spamSkrawki = true;
				Org.pozSkr = other.gameObject.transform.position;
			}

		}
	}
}
