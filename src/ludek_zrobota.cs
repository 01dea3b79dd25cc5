/*
 * Removes a falling figure and leaves a puff and a coin. This happens a second after a short
 * downward raycast first hits ground, at once if Start's one-second timer ends before any landing,
 * or when the figure touches the Player.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ludek_zrobota : MonoBehaviour
{
	public Transform trans;
	public bool kolideuje;
	public Animator animations;
	public float speed = 2;
	public GameObject puff;
	public bool koniec;
	public bool koniec2;
	public bool zadlugo;
	public GameObject moneta;

	// Use this for initialization
	IEnumerator Start ()
	{
		trans = gameObject.transform;
		yield return new WaitForSeconds(1);
		zadlugo = true;
	}

	// Update is called once per frame
	void Update ()
	{
		Vector3 downfwd = trans.TransformDirection(new Vector3(0, -0.02f, 0));
	
	if(Physics.Raycast(new Vector3(trans.position.x +0.06f, trans.position.y, trans.position.z), downfwd, 0.02f))
	{
		kolideuje = true;
	}else
	{
		kolideuje = false;
	}
		
	animations.SetBool("spada", kolideuje);
	StartCoroutine(Koniec());	
		
	}
	
	IEnumerator Koniec()
	{
		// koniec is set before waiting, so only the first landing schedules removal, and koniec2
		// cancels it if the player already did.
		if(kolideuje && koniec == false)
		{
			koniec = true;
			yield return new WaitForSeconds(1);
			if(koniec2 == false)
			Zabijanie();
		}
		
		if(zadlugo && koniec == false)
		{
			koniec = true;
			Zabijanie();
		}
		
	}
	
	void Zabijanie()
	{
		// Destroy takes effect at the end of the frame, so trans is still valid for the spawns
		// below; the coin appears one unit above the figure.
		Destroy(gameObject);
		Organizer.LudekPeka = true;
		
			Instantiate(puff, trans.position, trans.rotation);
			Instantiate(moneta, new Vector3(trans.position.x, trans.position.y+1, trans.position.z), trans.rotation);
			
	
	}
	
		void OnTriggerEnter(Collider other) {
			
		if(other.gameObject.tag == "Player")
		{
		if(koniec2 == false)
		{
			koniec2 = true;
			Zabijanie();
		}
		}
	}
}
