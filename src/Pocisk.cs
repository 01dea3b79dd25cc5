/*
 * A fired bullet that flies along its local x axis and is destroyed after lifeTime seconds or on
 * its first hit. Enemies get a "Dostalem" message, "Szyba" objects are replaced by a PSzyba prefab
 * at the same pose, and "Sciana" walls simply absorb the bullet.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Pocisk : MonoBehaviour
{
	public float lifeTime = 1f;
	public float speed = 20f;
	public Transform trans;
	public GameObject PSzyba;
	/// <summary>
	/// Caches the transform before the first Update, then waits lifeTime seconds, 1 by default, and
	/// removes the bullet if nothing has hit it.
	/// </summary>
	public virtual IEnumerator Start()
	{
		trans = gameObject.transform;
		yield return new WaitForSeconds(lifeTime);
		UnityEngine.Object.Destroy(gameObject);
	}
	
	public virtual void Update()
	{
		// Moves along the local x axis, so the spawn rotation decides the direction; at speed 20
		// that is 20 units per second.
		trans.Translate(speed * Time.deltaTime, 0f, 0f);
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Enemy")
		{
			other.gameObject.SendMessage("Dostalem");
			UnityEngine.Object.Destroy(gameObject);
		}
		else if (other.gameObject.tag == "Szyba")
		{
			UnityEngine.Object.Destroy(other.gameObject);
			// Destroy is deferred to the end of the frame, so the pane's position and rotation can
			// still be read here.
			Vector3 position = other.gameObject.transform.position;
			Quaternion rotation = other.gameObject.transform.rotation;
			UnityEngine.Object.Instantiate(PSzyba, position, rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
		else if (other.gameObject.tag == "Sciana")
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	
	public Pocisk()
	{
		lifeTime = 1f;
		speed = 20f;
	}
}
