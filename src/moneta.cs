/*
 * A coin that flies to the player once touched. A layer-13 trigger marks it collected and sets
 * przyciagaj; Update then pulls it toward Org.PozYou until Koniec deactivates it and credits
 * End.CollectedCoins.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class moneta : MonoBehaviour {

	public float odleglosc;
	public bool zebrany;
	public bool przyciagaj;
	public float speed = 5;
	public bool odliczaj;
	public Transform trans;
	public Vector3 pozPoczatek;
	public float time = 0.1f;
	public GameObject sprite;
	public SphereCollider myKol;
	public bool reset;
	public RoomController MojDom;
	public float liczenieCzas;


	// Use this for initialization
	void Start () {
		trans = gameObject.transform;
		pozPoczatek = trans.localPosition;
		
		myKol = gameObject.GetComponent<SphereCollider>();
		// Kurtyna and the two Przekaznik methods form a loop that reapplies Org.MonKolSiz to the
		// collider radius every second.
		StartCoroutine(Kurtyna());
		speed = 10;
	}
	
	IEnumerator Kurtyna()
	{
		myKol.radius =Org.MonKolSiz;
		yield return new WaitForSeconds (1);
		Przekaznik();
	}
	
	void Przekaznik()
	{
		Przekaznik2();
	}

	void Przekaznik2()
	{
		StartCoroutine(Kurtyna());
	}
	
	// Update is called once per frame
	void Update () {

	if(reset)
	{
		reset = false;
		Reset();
	}
	
	if(przyciagaj)
	{
		Move();
	}

	}
	
	void Reset()
	{
		przyciagaj = false;
		zebrany = false;
		trans.localPosition = pozPoczatek;
		myKol.radius = Org.MonKolSiz;
		myKol.enabled = true;
	}
	
	void Move()
	{
		odleglosc = (Org.PozYou - trans.position).sqrMagnitude;
		// Each frame the coin moves speed*deltaTime of the remaining gap, about 0.16 at speed 10
		// and 60 fps, and keeps its own z.
		trans.position = Vector3.Lerp(trans.position, new Vector3(Org.PozYou.x, Org.PozYou.y, trans.position.z), speed * Time.deltaTime);
		liczenieCzas += 0.5f * Time.deltaTime;
		
		// && binds first, so a timer over 0.5, reached one second after pickup, ends the flight
		// even when the coin is far from the player.
		if(odleglosc <= 0.05f &&  zebrany || liczenieCzas > 0.5f)
		{
			Koniec();
		}

	}
	
	void Koniec()
	{
		gameObject.SetActive(false);
		zebrany = false;
		przyciagaj = false;
		
		if(!Org.PodwajaczKasy)
		{
			End.CollectedCoins = End.CollectedCoins + 1;
		}else
		{
			End.CollectedCoins = End.CollectedCoins + 2;
		}
		
	}

	void OnTriggerEnter (Collider other) 
	{
		if(other.gameObject.layer == 13 && zebrany == false)
		{
			zebrany = true;
			// The kinematic body and disabled collider stop physics and further triggers while the
			// coin flies.
			rigidbody.isKinematic = true;
			myKol.enabled = false;
			liczenieCzas = 0;
			Org.MoneySound = true;
			 
			przyciagaj = true;
			
			if(MojDom != null)
			{
				if(MojDom.LiczbaMonetTemp > 0)
				{
					MojDom.LiczbaMonetTemp = MojDom.LiczbaMonetTemp -1;
				}
				
				if(MojDom.LiczbaMonetTemp <= 0 && MojDom.podlogaDotknieta == false)
				{
					MojDom.dawaj = true;
				}
			}
		}
	}
}
