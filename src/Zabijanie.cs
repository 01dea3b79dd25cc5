/*
 * Destroys its own GameObject time seconds after Start, by waiting in a coroutine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Zabijanie : MonoBehaviour {

	public float time = 1;

	public virtual IEnumerator Start (){
		yield return new WaitForSeconds(time);
		Destroy(gameObject);
	}

	public virtual void Update (){

	}
}
