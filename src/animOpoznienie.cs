/*
 * Starts the tk2d animation after a random delay between 0.01 and 1.93 seconds, overwriting the
 * inspector time.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class animOpoznienie : MonoBehaviour {

	public float time = 0.2f;

	public tk2dAnimatedSprite animacjaaa;

	public virtual IEnumerator Start (){

		time=Random.Range(0.01f,1.93f);
		yield return new WaitForSeconds(time);
		animacjaaa.Play();

	}

	public virtual void Update (){
	}
}
