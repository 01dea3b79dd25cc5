/*
 * Pushes layer-19 rigidbodies touching its trigger away with an explosion force of moc, radius
 * spher and upward modifier Wys; once start is set, it deactivates itself 0.1 s later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bombCos : MonoBehaviour {
	public float moc;
	public float Wys;
	public float spher;
	public bool start;
	public bool blok;

	public bombCos (){
		moc=50;
		Wys=2;
		spher=3;
	}


	public virtual void Start (){
	
	}

	public virtual void Update (){
		StartCoroutine(Move());

	
	}

	public virtual IEnumerator Move (){
		// blok stops the per-frame coroutines from stacking waits.
		if(start==true&&!blok){
			blok=true;
			yield return new WaitForSeconds(0.1f);
			gameObject.SetActive(false);
			blok=false;
			start=false;
		}
	}

	public virtual void OnTriggerEnter ( Collider other  ){
		if(other.gameObject.layer == 19){
			if(other.gameObject.rigidbody!=null) 
			other.gameObject.rigidbody.AddExplosionForce(moc, gameObject.transform.position, spher,Wys);
		}
	}
}
