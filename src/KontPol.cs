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
				if(trans.localEulerAngles.y != 180)
				{
					rotBool = true;
					Vector3 rotation = trans.localEulerAngles;
					rotation.y = 180;
					trans.localEulerAngles = rotation;
				}
				if(EnemyS.mRight == false)
				if(trans.localEulerAngles.y != 0)
				{
					rotBool = false;
					Vector3 rotation = trans.localEulerAngles;
					rotation.y = 0;
					trans.localEulerAngles = rotation;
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
