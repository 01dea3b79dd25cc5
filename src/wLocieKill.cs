/*
 * Launches this rigidbody toward Org.PozYou and reports hits while wLocie is set. Update starts
 * Move2 every frame, but Power lets only the first qualifying run apply the impulse. wLocie clears
 * 0.6 seconds later.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class wLocieKill : MonoBehaviour
{
	public bool wLocie;
	
	public bool Power;
	
	public virtual void  Start ()
	{
	}
	
	public virtual void  Update ()
	{
		StartCoroutine(Move2());
	}
	
	public virtual IEnumerator Move2 ()
	{
		if (wLocie && ! Power)
		{
			Power = true;
			Vector3 pozRand;
			// The target height falls between 0.21 below and 0.91 above the stored position.
			pozRand = new Vector3(Org.PozYou.x, Org.PozYou.y + UnityEngine.Random.Range(- 0.21f, 0.91f), Org.PozYou.z);
			Vector3 kierunek;
			kierunek = pozRand - transform.position;
			kierunek = kierunek.normalized;
			rigidbody.AddForce(kierunek * 10 ,ForceMode.Impulse);
			yield return new WaitForSeconds(0.6f);
			wLocie = false;
		}
	}
	
	public virtual void  OnCollisionEnter ( Collision other  )
	{
		if ((other.gameObject.layer == 13) && wLocie)
		{
			wLocie = false;
			other.gameObject.SendMessage("Dostalem", gameObject);
			if (gameObject != null)
			{
				gameObject.SendMessage("Dostalem");
			}
		}
		else if ((other.gameObject.rigidbody != null) && ((other.gameObject.layer == 19) && wLocie) || (other.gameObject.layer == 16 && wLocie))
		{
			other.gameObject.SendMessage("Dostalem");
		}
	}
	
}
