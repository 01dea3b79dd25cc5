/*
 * Walks an object along its local x axis and turns it at 190 degrees per second while a one-unit
 * raycast, repeated at random intervals, reports something ahead.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ludek : MonoBehaviour {
	
	public bool idzie;
	public Transform trans;
	public float speed = 2;
	public bool obrot;
	public bool obrotOdlicz;
	public bool koliduje;
	public int kierunek = 1;
	
	// Use this for initialization
	void Start () 
	{
		trans = gameObject.transform;
		StartCoroutine(Rejkastowanie());
	}

	// Update is called once per frame
	void Update ()
	{
		Move();
	}
	
	IEnumerator Rejkastowanie()
	{
		Vector3 fwd = transform.TransformDirection(new Vector3(1, 0, 0));
		Debug.DrawRay(transform.position, fwd, Color.green, 1f);

		if(Physics.Raycast(transform.position, fwd, 1))
		{
			koliduje = true;
		}else
		{
			koliduje = false;
		}
		
		yield return new WaitForSeconds (Random.Range(0.1f, 1f));
		
		// Przelaz1 and then Przelaz2 start a new Rejkastowanie, so the check repeats every 0.1 to
		// 1 seconds.
		Przelaz1();
	}
	
	 void Przelaz1()
	{
		Przelaz2();
	}
	 
	 void Przelaz2()
	 {
	 StartCoroutine(Rejkastowanie());
	 }
	 
	
	void Move()
	{ 
		if(idzie == true)
		{
			trans.Translate(speed * Time.deltaTime, 0, 0);
		}
		
		if(koliduje == true)
		{
			obrot = true;
		}else
		{
			obrot = false;
			// Integer Random.Range excludes the maximum, so kierunek becomes 1 or 2; it is
			// re-rolled on each free frame and frozen while blocked, which fixes the turn
			// direction.
			kierunek = Random.Range(1, 3);
		}
		
		if(obrot == true)
		{
			if(kierunek == 1)
			{
				trans.Rotate(0 , 190 * Time.deltaTime, 0);
			}else
			{
				trans.Rotate(0 , -190 * Time.deltaTime, 0);
			}
		}
		

	}
}
