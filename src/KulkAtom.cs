/*
 * Ball that bursts when hit. It spawns BombAtom and plays AudioRozp on a shared source, with a
 * pitch that rises with each burst.
 */
using UnityEngine;

public class KulkAtom : MonoBehaviour 
{
		public GameObject BombAtom;
		public GameObject[] AudioS;
		public AudioClip AudioRozp;

		// Use this for initialization
		void Start () 
		{
			// Fills the slots from Org's static sources, so AudioS needs at least four entries set
			// in the inspector.
			AudioS[0] = Org.Asource1;
			AudioS[1] = Org.Asource2;
			AudioS[2] = Org.Asource3;
			AudioS[3] = Org.Asource4;
		}
	
		// Update is called once per frame
		void Update () 
		{

		}

	    void OnCollisionEnter(Collision other)
	    {
	        if (other.gameObject.layer == 13)
	            Dostalem();
	    }

	    void OnTriggerEnter(Collider other)
	    {
	        if (other.gameObject.layer == 21 || other.gameObject.layer == 13)
	            Dostalem();
	    }

	    void Dostalem()
	    {
	        gameObject.SetActive(false);
	        Instantiate(BombAtom, transform.position, transform.rotation);

	        AudioHit();
	    }

	    void AudioHit()
	    {
	        AudioS[3].audio.clip = AudioRozp;

	        // The pitch climbs by 0.1 per burst until it passes 1.8, then resets: for example, 1.8
	        // becomes 1.9, and the next burst sets 0.9.
	        if (!(AKasyno.idPitch > 1.8f))
	            AKasyno.idPitch += 0.1f;
	        else
	            AKasyno.idPitch = 0.9f;

	        AudioS[3].audio.pitch = AKasyno.idPitch;

	 
	        AudioS[3].audio.Play();
	    }
}
