/*
 * Trigger contacts from layer 8 or 17 set SYou.detonuj1 and hit, but only while SYou.BedzieBoom is
 * set and a is clear; ZBabC clears StartedJump and BedzieBoom and hides this object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Zgniat : MonoBehaviour {
	public You SYou;
	public bool hit;
	public bool a;

	public virtual void Start (){
	
	}

	public virtual void Update (){
	
	}

	public virtual IEnumerator Opoznieni (){
		// a blocks reentry during the 0.2 s wait, after which both flags clear.
		if(hit==true&&!a){
			a=true;
			yield return new WaitForSeconds(0.2f);
			a=false;
			hit=false;
		}
	}

	public virtual void OnTriggerEnter ( Collider other  ){
		if((other.gameObject.layer == 8&&!a && SYou.BedzieBoom==true)||(other.gameObject.layer == 17&&!a && SYou.BedzieBoom==true)){

			SYou.detonuj1 = true;
			hit = true;
		}
	}

	public virtual void ZBabC (){
		SYou.StartedJump = false;
		gameObject.SetActive(false);
		SYou.BedzieBoom=false;
	}
}
