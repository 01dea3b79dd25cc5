/*
 * Grows from zero to scala over speed seconds with iTween, then destroys itself; on start it
 * raises Org.SChrup and reports its position to Org. While growing, layer-16 objects and layer-19
 * objects with a rigidbody that touch it get Dostalem.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bombPromieniowanie : MonoBehaviour {
	public GameObject parikle;
	public float speed;
	public float scala;
	public int id;
	public GameObject fala;

	public bombPromieniowanie (){
		speed=0.5f;
		scala=1;
		id=1;
	}

	public virtual IEnumerator Start (){

		Org.SChrup=true;
		Org.Boom3Poz=transform.position;
		if(id==1)gameObject.name="B";
		transform.localScale = Vector3.zero;
		iTween.ScaleTo(gameObject , iTween.Hash("x", scala, "y", scala,"z", scala,"time", speed, "easetype", "easeOutQuad"));
		// Waiting exactly speed makes destruction coincide with the end of the tween.
		yield return new WaitForSeconds(speed);
		Destroy(gameObject);
	}

	public virtual void OnTriggerEnter ( Collider other  ){
		if(other.gameObject.layer == 16){
			if(other.gameObject!=null)other.gameObject.SendMessage("Dostalem");
		}
		else if(other.gameObject.layer == 19){
			if(other.gameObject.rigidbody!=null)other.gameObject.SendMessage("Dostalem");
		}
	}
}
