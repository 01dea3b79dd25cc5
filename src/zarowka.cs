/*
 * A breakable bulb. Its first trigger contact from layer 30, 13, 19 or 21 hides the bulb, rotates
 * and plays the break animation, plays a random sound, and adds to KasynoSkr's broken count. The
 * animation angle and sound slot come from values shared through AKasyno.
 */
using UnityEngine;

public class zarowka : MonoBehaviour {

	public GameObject Bulb, Anim;
	public tk2dAnimatedSprite AnimS;
	public GameObject SprSwieci;
	public GameObject[] Saudio;
	public AudioClip[] AudioPuhh;
	public bool rozbity;
	public Transform tlo;
	public GameObject KasynoKont;
	public KasynoS KasynoSkr;

	// Use this for initialization
	public void Start () {
	
		// Start overwrites the first four Saudio slots, so the array needs at least four elements.
		Saudio[0] = Org.Asource1;
		Saudio[1] = Org.Asource2;
		Saudio[2] = Org.Asource3;
		Saudio[3] = Org.Asource4;
		
		
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
	
	public void OnTriggerEnter(Collider other)
	{
		// The rozbity check makes each bulb count only once.
		if (other.gameObject.layer == 30 && rozbity == false )
		{
			 Dostalem();
		}
		else
		
		if (other.gameObject.layer == 13 && rozbity == false )
		{
			 Dostalem();	 
		}
		else
		
		if (other.gameObject.layer == 19 && rozbity == false )
		{
			 Dostalem();	 
		}
		else 
		if (other.gameObject.layer == 21 && rozbity == false )
		{
			 Dostalem();	 
		}
		
		
	}
	
	public void Dostalem()
	{
			// The angle steps by 20 per break. For example, 260 becomes 280, and the next call
			// wraps it to -180.
			if (AKasyno.Obr <= 260)
			AKasyno.Obr += 20;
			else 
			AKasyno.Obr = -180;

			rozbity = true;
			Bulb.SetActive(false);
		
		Vector3 animRot = Anim.transform.localEulerAngles;
		animRot.z = AKasyno.Obr;
		Anim.transform.localEulerAngles = animRot;
		Vector3 tloRot = tlo.localEulerAngles;
		tloRot.z = AKasyno.Obr;
		tlo.localEulerAngles = tloRot;
			Anim.SetActive(true);
			AnimS.Play();
			AudioPl();

			KasynoSkr.BulbsBroken++;

			if (KasynoSkr.BulbsBroken >= KasynoSkr.ZarowkiLiczb && KasynoSkr.rozbitySejf==false)
			KasynoKont.SendMessage("OpenSafe");

	}
	
	public void AudioPl()
	{

		    // idAudio cycles 0, 1, 2, 0, so consecutive breaks use different sources.
		    if (AKasyno.idAudio <= 1) 
			   AKasyno.idAudio++;
		       else 
				  AKasyno.idAudio = 0;

			Saudio[AKasyno.idAudio].audio.pitch = UnityEngine.Random.Range (0.8f,1.24f);
	        // The integer Range excludes 3, so AudioPuhh needs at least three clips.
	        Saudio[AKasyno.idAudio].audio.clip = AudioPuhh[UnityEngine.Random.Range (0,3)];
	        Saudio[AKasyno.idAudio].audio.Play();
	}
}
