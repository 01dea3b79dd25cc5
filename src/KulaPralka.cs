/*
 * Projectile that lives for 1/life seconds as skala1 runs from 0 to 1.
 */
using UnityEngine;

public class KulaPralka : MonoBehaviour 
{
		public float life = 1;
		public bool directionR;
		public float speedPocz = 5;
		private float wychylenie2;
		public float wychylenie = 0.5f;
		private Transform trans;

		private float skala1; 
		private float skala2;
		private bool blok;
		public TrailRenderer trail;
		public GameObject bomba;

		// Use this for initialization
		void Start ()
		{
			trans =	transform;
		}
	
		// Update is called once per frame
		void Update ()
		{
			Move();
		}

		void Move()
		{
			// With life 1 over about one second, the trail fades from 1 to 0 and speed drops from
			// 5 to 1.25.
			skala1 += life*Time.deltaTime;
			trail.time =  Mathf.Lerp(1, 0, skala1);
			float speed = Mathf.Lerp(speedPocz, speedPocz/4, skala1);

				wychylenie2 = Mathf.Lerp(0, wychylenie, skala1);

			if(directionR == true)
			trans.Translate(speed*Time.deltaTime, 0, 0);
				else if(directionR == false)
					trans.Translate(-speed*Time.deltaTime, 0, 0);

			// skala2 swings between plus and minus wychylenie2 at 2*life per second, with blok
			// choosing the direction; its amplitude grows from 0 to wychylenie.
			if(skala2 < wychylenie2 && blok == false)
			skala2 += life*2*Time.deltaTime;
				if(skala2 > -wychylenie2 && blok == true)
					skala2 -= life*2*Time.deltaTime;


					if(skala2 >= wychylenie2)
					blok = true;
				else if(skala2 <= -wychylenie2)
					blok = false;

			// skala2 is added to y every frame as a step, not set as an offset.
			trans.position = new Vector3(trans.position.x,trans.position.y + skala2 ,trans.position.z);

			// When the life runs out, the ball is removed and a bomba is spawned at its last
			// position.
			if(skala1 >= 1)
			{
				Destroy(gameObject);
				Instantiate(bomba, trans.position, trans.rotation);
			}
		}

		void OnTriggerEnter(Collider other)
		{
		

			// Layers 8 and 17 are reported to Org with their position and then hidden along with
			// their children.
			if(other.gameObject.layer == 8 || other.gameObject.layer == 17)
			{
				Org.spamSkrawki = true;
				Org.pozSkr = other.gameObject.transform.position;
				other.gameObject.SetActiveRecursively(false);
			}
		}
}
