/*
 * Plays the clip on SSource at a random pitch when something hits this object; Byl blocks any
 * repeat for 0.45 s.
 */
using UnityEngine;
using System.Collections;

public class kSound : MonoBehaviour {
	public GameObject SSource;
	public AudioClip Dzwiek;
	public bool Byl;

	public void Start () {

	}

	public void Update () {

	}
	public void OnCollisionEnter (Collision other) {
		if(Byl==false){
			
			Byl=true;
			StartCoroutine(poczekaj());
			SSource.audio.clip=Dzwiek;
			SSource.audio.pitch=Random.Range(0.83f,1.23f);
			SSource.audio.Play();
		}
	}
	public IEnumerator poczekaj () {
		yield return new WaitForSeconds(0.45f);
		Byl=false;
	}
	
}
