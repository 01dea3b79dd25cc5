/*
 * A one-shot floor trigger that turns itself off on the first contact from layer 13 and sets
 * domS.podlogaDotknieta. It then plays a landing sound on one of three audio objects chosen at
 * random.
 */
using System;
using UnityEngine;

[Serializable]
public class PodlogaCzek : MonoBehaviour
{
	public RoomController domS;
	public AudioClip ASpadaNorm;
	public AudioClip[] ASpadaRozjeb1;
	public GameObject[] AObj1;
	public float rand;
	public float rand2;
	public virtual void Start()
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 13)
		{
			gameObject.SetActive(false);
			domS.podlogaDotknieta = true;
			if (Org.Dopalacz)
			{
				// The integer overload of Random.Range excludes the maximum, so the index is 0, 1
				// or 2, and AObj1 and ASpadaRozjeb1 need at least three entries each.
				rand = UnityEngine.Random.Range(0, 3);
				// Pitch varies between 0.8 and 1.5, so repeated impacts do not sound identical.
				rand2 = UnityEngine.Random.Range(0.8f, 1.5f);
				AObj1[(int)rand].audio.clip = ASpadaRozjeb1[(int)rand];
				AObj1[(int)rand].audio.pitch = rand2;
				AObj1[(int)rand].audio.Play();
			}
			else if (!Org.Dopalacz)
			{
				rand = UnityEngine.Random.Range(0, 3);
				AObj1[(int)rand].audio.clip = ASpadaNorm;
				AObj1[(int)rand].audio.pitch = 1;
				AObj1[(int)rand].audio.Play();
			}
		}
	}
}
