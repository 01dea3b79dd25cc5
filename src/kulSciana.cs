/*
 * Handles a block that is hit by layer-13 colliders and removed when its life runs out. Each hit
 * lowers life and calls a Life method. That method recolours the glow and bulb, shows the next
 * Rzeton stage, plays a sound and restarts the liczba timer that Odliczanie uses to hide the glow.
 * Dostalem is reached at zero life or from a layer-20 or layer-21 trigger; it lowers
 * KasynoSkr.IloscDoRozw, deactivates the block and shows text1.
 */
using UnityEngine;

[System.Serializable]
public class kulSciana : MonoBehaviour
{
	public GameObject Glow;
	public tk2dSprite GlowS;
	public GameObject GlowZar;
	public tk2dSprite GlowZarS;
	public GameObject Rzeton1;
	public GameObject Rzeton2;
	public GameObject Rzeton3;
	public GameObject Rzeton4;
	public GameObject Zarowa;
	public tk2dSprite ZarowaS;
	public Color Color1;
	public Color Color2;
	public Color Color3;
	public Color Color4;
	/// <summary>
	/// Start overwrites this array with Org's four shared audio sources, so the inspector array
	/// needs at least four slots.
	/// </summary>
	public GameObject[] Asource;
	public AudioClip bach1Audi1;
	public AudioClip bach1Audi2;
	public AudioClip bach1Audi3;
	public AudioClip bach1Audi4;
	public GameObject Partikle1;
	public float life = 3;
	public GameObject text1;
	public tk2dTextMesh TextS;
	/// <summary>
	/// Glow timer: each hit sets it to 1 and Odliczanie counts it down at 10 per second, so the
	/// glow shows for about 0.1 seconds.
	/// </summary>
	public float liczba;
	public KasynoS KasynoSkr;
	

	public void Start()
	{
		Asource[0] = Org.Asource1;
		Asource[1] = Org.Asource2;
		Asource[2] = Org.Asource3;
		Asource[3] = Org.Asource4;
		
		
		Glow.SetActive(false);
		GlowZar.SetActive(false);
		Zarowa.SetActive(false);
		
		Rzeton1.SetActive(true);
		Rzeton2.SetActive(false);
		Rzeton3.SetActive(false);
		Rzeton4.SetActive(false);
		
		text1.SetActive(false);
		
		Life4();
	}
	
	public void Life4()
	{
		
	}
	
	public void Life3()
	{
		AudioHit();
		Glow.SetActive(true);
		GlowZar.SetActive(true);
		GlowS.color = Color2;
		// GlowS.color returns a copy, so the alpha is changed on a local and assigned back, giving
		// the glow Color2 at 0.4 opacity.
		Color c = GlowS.color;
		c.a = 0.4f;
		GlowS.color = c;
		GlowZarS.color = Color2;
		Rzeton1.SetActive(false);
		Rzeton2.SetActive(true);
		ZarowaS.color = Color2;
		liczba = 1;
	}
	
	public void Life2()
	{
		AudioHit2();
		Glow.SetActive(true);
		GlowZar.SetActive(true);
		GlowS.color = Color3;
		Color c = GlowS.color;
		c.a = 0.4f;
		GlowS.color = c;
		GlowZarS.color = Color3;
		Rzeton1.SetActive(false);
		Rzeton2.SetActive(false);
		Rzeton3.SetActive(true);
		ZarowaS.color = Color3;
		liczba = 1;
	}
	
	public void Life1()
	{
		AudioHit3();
		Glow.SetActive(true);
		GlowZar.SetActive(true);
		GlowS.color = Color4;
		Color c = GlowS.color;
		c.a = 0.4f;
		GlowS.color = c;
		GlowZarS.color = Color4;
		Rzeton1.SetActive(false);
		Rzeton2.SetActive(false);
		Rzeton3.SetActive(false);
		Rzeton4.SetActive(true);
		
		ZarowaS.color = Color4;
		liczba = 1;
	}
	
	public void Life0()
	{
		AudioHit4();
	}
	
	public void AudioHit()
	{
		// Cycles the shared index through 0, 1, 2, 0, so consecutive hits from any block use
		// different sources.
		if(AKasyno.idAudio <= 1)
		{
			AKasyno.idAudio = AKasyno.idAudio +1;
		}else
		{
			AKasyno.idAudio = 0;
		}
		
		Asource[AKasyno.idAudio].audio.clip = bach1Audi1;
		
		// Pitch rises by 0.1 while it is at most 1, and any higher value, including one left by
		// the other AudioHit methods, drops to 0.9.
		if(AKasyno.idPitch <= 1)
		{
			AKasyno.idPitch = AKasyno.idPitch +0.1f;
		}else
		{
			AKasyno.idPitch = 0.9f;
		}
		Asource[AKasyno.idAudio].audio.pitch = AKasyno.idPitch;
		Asource[AKasyno.idAudio].audio.Play();
	}
	
	public void AudioHit2()
	{
		if(AKasyno.idAudio <= 1)
		{
			AKasyno.idAudio = AKasyno.idAudio +1;
		}else
		{
			AKasyno.idAudio = 0;
		}
		
		Asource[AKasyno.idAudio].audio.clip = bach1Audi2;
		
		if(AKasyno.idPitch <= 2)
		{
			AKasyno.idPitch = AKasyno.idPitch +0.1f;
		}else
		{
			AKasyno.idPitch = 0.9f;
		}
		Asource[AKasyno.idAudio].audio.pitch = AKasyno.idPitch;
		Asource[AKasyno.idAudio].audio.Play();
	}
	
	public void AudioHit3()
	{
		if(AKasyno.idAudio <= 1)
		{
			AKasyno.idAudio = AKasyno.idAudio +1;
		}else
		{
			AKasyno.idAudio = 0;
		}
		
		Asource[AKasyno.idAudio].audio.clip = bach1Audi3;
		
		if(AKasyno.idPitch <= 2)
		{
			AKasyno.idPitch = AKasyno.idPitch +0.1f;
		}else
		{
			AKasyno.idPitch = 0.9f;
		}
		Asource[AKasyno.idAudio].audio.pitch = AKasyno.idPitch;
		Asource[AKasyno.idAudio].audio.Play();
	}
	
	public void AudioHit4()
	{
		if(AKasyno.idAudio <= 1)
		{
			AKasyno.idAudio = AKasyno.idAudio +1;
		}else
		{
			AKasyno.idAudio = 0;
		}
		
		Asource[AKasyno.idAudio].audio.clip = bach1Audi4;
		
		// This method uses a higher pitch band on the same static counter: it rises by 0.1 until
		// it exceeds 2.5, then restarts at 1.4.
		if(AKasyno.idPitch <= 2.5f)
		{
			AKasyno.idPitch = AKasyno.idPitch +0.1f;
		}else
		{
			AKasyno.idPitch = 1.4f;
		}
		Asource[AKasyno.idAudio].audio.pitch = AKasyno.idPitch;
		Asource[AKasyno.idAudio].audio.Play();
		
	}
	
	public void Update()
	{
		Odliczanie();
	}
	
	public void Odliczanie()
	{
		if (liczba > 0)
		{
			liczba = liczba - 10 * Time.deltaTime;
		}
		
			if(liczba <= 0)
			{
				if(Glow.activeSelf)
				{
					Glow.SetActive(false);
					GlowZar.SetActive(false);
				}
			}
	}
	
	public void OnCollisionEnter (Collision other)	{
		if(other.gameObject.layer == 13)
		{
			// With the default life of 3, the first hit gives 2 and calls Life2, then Life1, then
			// Dostalem; Life3 runs only if life starts above 3.
			life = life -1;
			if(life == 3)
			{
				Life3();
			}else  if(life == 2)
			{
				Life2();
			}else  if(life == 1)
			{
				Life1();
			}else  if(life <= 0)
			{
				Dostalem();
			}
		}
	}
	
	public void OnTriggerEnter (Collider other) {
		if(other.gameObject.layer == 21)
		{
			Dostalem();
		}else if(other.gameObject.layer == 20)
		{
			Dostalem();
		}
	}
	
	public void Dostalem()
	{
		KasynoSkr.IloscDoRozw = KasynoSkr.IloscDoRozw -1;
		Life0();
		gameObject.SetActive(false);
		
		if(AKasyno.partkile < 6)
		{
			Instantiate(Partikle1, transform.position, transform.rotation);
		}
		text1.SetActive(true);
		text1.animation.Play();
	}
}
