/*
 * Drives a police figure's facing and walk animations from its EnemyNew flags. Move is started
 * every frame. It faces by mRight and loops PolIde1 while the figure is neither fleeing nor
 * hitting. It plays PolStop once when uciekl is set. On bije it plays PolHit then the queued walk,
 * clearing bije after 1 s. animKoniec stops the stop and hit clips from restarting every frame.
 */
using UnityEngine;
using System.Collections;

public class KontPol : MonoBehaviour
{
		public EnemyNew EnemyS;
		public Transform trans;
		public Animation Anim;
		public bool animKoniec;
		public bool rotBool ; 

		// Use this for initialization
		void Start () 
		{
			trans = gameObject.transform;
		}

		// Update is called once per frame
		void Update () 
		{
			StartCoroutine(Move());
		}

		IEnumerator Move()
		{
				if(EnemyS.mRight == true)
				if(trans.localRotation.y != 180)
				{
					rotBool = true;
					Quaternion rotation = trans.localRotation;
					rotation.y = 180;
					trans.localRotation = rotation;
				}
				if(EnemyS.mRight == false)
				if(trans.localRotation.y != 0)
				{
					rotBool = false;
					Quaternion rotation = trans.localRotation;
					rotation.y = 0;
					trans.localRotation = rotation;
				}

				if(EnemyS.uciekl == false && EnemyS.bije == false)
				{
					Anim.Play("PolIde1");
					animKoniec = false;
				}
				else if(EnemyS.uciekl == true && animKoniec == false)
				{
					animKoniec = true;
					Anim.Play("PolStop");
				}
				else if(EnemyS.bije == true && animKoniec == false)
				{
					animKoniec = true;
					Anim.Play("PolHit");
					Anim.PlayQueued("PolIde1");
					yield return new WaitForSeconds(1);
					EnemyS.bije = false;
					animKoniec = false;
				}
		

		}
}
