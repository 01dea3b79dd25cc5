/*
 * An enemy bullet that flies left, or right when prawy is set, and self-destructs after 5 seconds.
 * On a wall it spawns the bomba prefab and disappears; on the player it sends "Dostalem" and
 * disappears. The koniec and zestrzellil flags keep each effect to once per bullet.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PociskRoboci : MonoBehaviour
{
	public bool prawy;
	public float speed;
	public Transform trans;
	public GameObject bomba;
	public bool koniec;
	public bool zestrzellil;
	public virtual IEnumerator Start()
	{
		trans = gameObject.transform;
		yield return new WaitForSeconds(5f);
		UnityEngine.Object.Destroy(gameObject);
	}
	
	public virtual void Update()
	{
		if (!prawy)
		{
			trans.Translate(-speed * Time.deltaTime, 0f, 0f);
		}
		else
		{
			trans.Translate(speed * Time.deltaTime, 0f, 0f);
		}
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Sciana")
		{
			// Destroy is deferred, so several wall triggers in one frame could each reach here;
			// koniec limits the spawn to one bomba.
			if (!koniec)
			{
				koniec = true;
				UnityEngine.Object.Instantiate(bomba, transform.position, transform.rotation);
			}
			UnityEngine.Object.Destroy(gameObject);
		}
		else if (other.gameObject.tag == "Player")
		{
			// zestrzellil does the same for the player, so a single bullet delivers at most one
			// "Dostalem".
			if (other.gameObject != null && !zestrzellil)
			{
				zestrzellil = true;
				other.gameObject.SendMessage("Dostalem");
			}
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
