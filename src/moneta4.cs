/*
 * A coin that waits until dawaj is set, moves its start point one unit down and homes on the
 * player. It then deactivates, credits End.CollectedCoins, clears dawaj and returns to the local
 * position saved in Start.
 */
using UnityEngine;

[System.Serializable]
public class moneta4 : MonoBehaviour {
	
	public Transform trans;
	public float poczekaj = 1.00f;
	public bool blok;
	public bool a;
	public float odleglosc = 100;
	public Vector3 randPoz;
	public float speedo = 5;
	public float newX;
	public float newY;
	public float speedT;
	public float skala1;
	public float speed2;
	public float liczenieCzas;
	public Vector3 myLokPoz;
	public bool dawaj;




	// Use this for initialization
	void Start () 
	{
		trans = gameObject.transform;
		myLokPoz = trans.localPosition;
	}
	
	// Update is called once per frame
	void Update () {
	Move();
	}
	void Move()
	{
		if(dawaj)
		{
			if(a == false)
			{
				a = true;
				randPoz = new Vector3(trans.position .x, trans.position.y-1, trans.position.z);
			
				float randomTime = Random.Range(0.01f, 0.34f);
			
				speedT = 5;
			}
		
			if(blok)
			return;
		
			odleglosc = (Org.PozYou - trans.position).sqrMagnitude;
			// The blend runs five times faster than in the other coins: skala1 reaches 1 in 0.2 s,
			// and the timer, rising at 1 per second, forces an end after 0.5 s.
			skala1 += 5 * Time.deltaTime;
			liczenieCzas +=  1 * Time.deltaTime;
		
			newX = Mathf.Lerp(randPoz.x, Org.PozYou.x, skala1);
			newY = Mathf.Lerp(randPoz.y, Org.PozYou.y, skala1);
			speedo = Mathf.Lerp(speedT, 10, skala1); 

			trans.position = Vector3.Lerp(trans.position, new Vector3(newX, newY, randPoz.z), speedo * Time.deltaTime);
		
			if(speedo > 0.01f)
			{
			speedo = speedo -0.5f;
			}
		
			if(odleglosc < 0.4f && skala1 > 0.9f || liczenieCzas > 0.5f)
			{
				gameObject.SetActive(false);
				Org.MoneySound = true;
				liczenieCzas = 0;
				dawaj = false;
				// Restores the position saved in Start, so the next activation begins from the
				// original spot rather than where the coin was collected.
				trans.localPosition = myLokPoz;
				
				if(Org.PodwajaczKasy == false)
				{
					End.CollectedCoins = End.CollectedCoins + 1;
				}else
				{
					End.CollectedCoins = End.CollectedCoins + 2;
				}
				
				
			}
		}
	}
}
