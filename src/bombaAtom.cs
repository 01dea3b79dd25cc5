/*
 * Over speed seconds the object grows to twice scala while value1 scales the two light sprites,
 * and value2 fades them over half that time; it destroys itself one second after the growth ends.
 * Touched layer 8 or 17 objects are hidden with their position sent to Org, and layer-30 objects
 * are just deactivated.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bombaAtom : MonoBehaviour {
	public float speed;
	public float scala;
	public tk2dSprite Swiatelko;
	public tk2dSprite swiatelko2;

	public bombaAtom (){
		speed=0.5f;
		scala=1;
	}

	public virtual IEnumerator Start (){
		transform.localScale = Vector3.zero;
		Swiatelko.scale=new Vector3(0, 0, 0);
		swiatelko2.scale=new Vector3(0, 0, 0);
		iTween.ScaleTo(gameObject , iTween.Hash("x", scala*2, "y", scala*2,"z", scala*2,"time", speed, "easetype", "easeOutQuad"));
		
		// iTween calls value1 and value2 by name on each update with the tweened number, so these
		// method names must match.
		iTween.ValueTo(gameObject, iTween.Hash("from",0,"to",scala,"time",speed,"onupdate","value1","easetype","easeOutQuad"));
		iTween.ValueTo(gameObject, iTween.Hash("from",1,"to",0,"time",speed/2,"onupdate","value2","easetype","easeOutQuad"));
		yield return new WaitForSeconds(speed+1);
		Destroy(gameObject);
	}
	
	public virtual void value1 (float x){
		// At x equal to a scala of 1, the lights reach scales 4 and 5.
		Swiatelko.scale = new Vector3(x*4, x*4, x*4);
		swiatelko2.scale = new Vector3(x*5, x*5, x*5);}

	public virtual void value2 (float x){
		Color kolor = Swiatelko.color;
		kolor.a=x;
		Swiatelko.color=kolor;
		Color kolor2 = swiatelko2.color;
		kolor2.a=x;
		swiatelko2.color=kolor2;
		Swiatelko.GetCurrentSpriteDef();
		swiatelko2.GetCurrentSpriteDef();
	
	}

	public virtual void Update (){
	
	}

	public virtual void OnTriggerEnter ( Collider other  ){
		if(other.gameObject.layer == 8||other.gameObject.layer == 17){
			Org.spamSkrawki = true;
			Org.pozSkr = other.gameObject.transform.position;
			other.gameObject.SetActiveRecursively(false);
		}
		else if(other.gameObject.layer == 30) other.gameObject.SetActive(false);
	}
}
