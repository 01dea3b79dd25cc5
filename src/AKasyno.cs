/*
 * Counts the shared static partkile down by one each second, stopping at zero; PartikleA waits a
 * second, decrements, then restarts itself through P1 and P2.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AKasyno : MonoBehaviour {

	public static int idAudio = 0;
	public static int partkile = 0;
	public static float Obr = 0;
	public static float idPitch = 0.9f;
	
	public void Start () {
		StartCoroutine(PartikleA());
	}
	
	public void Update(){	
    }
	
	
	public IEnumerator PartikleA () {
	
		yield return new WaitForSeconds(1);
		if(partkile>0) partkile--;
	    P1();
	
	}
	
	public void P1 () {
	    P2();
	}
	
	public void P2 () {
		StartCoroutine(PartikleA());
	}
	
}
