/// <summary>
/// Runs a repeating charge and shoot cycle while visible. skala rises at 0.3 per second to 1, which
/// takes about 3.3 s. Then the two glow sprites fade in as skala2 rises at 1 per second, and the
/// charge sound plays once. When skala2 reaches 1, FireB starts Fire. Fire fades in laserCelow,
/// places and shows kula and fire, plays the shot sound, and fades laserCelow back out. After the
/// glow fades out, blokada2 lets skala fall back to 0 and the cycle repeats. Nothing advances while
/// the object is off screen.
/// </summary>
[System.Serializable]
public class LaserZmniejsz : UnityEngine.MonoBehaviour {
	public UnityEngine.Transform laserPocz;
	public tk2dSprite laserCelow;
	public bool widzialny;
	public tk2dSprite GlowSzk1;
	public tk2dSprite GlowSzk2;
	private float skala;
	private float skala2;
	private float skala3;
	private float skala4;
	public float odliczanie;
	public float odliczanieL;
	public float odliczanieLS;
	public bool blokada;
	public bool blokada2;
	public bool blok3;
	public bool FireB;
	public bool wTyl;
	public bool swiatelko;
	public bool wTylSwi;
	public float alphaF;
	public bool WylaczL;
	public bool strzala;
	public UnityEngine.GameObject fire;
	public UnityEngine.GameObject kula;
	public UnityEngine.GameObject AudioS;
	public UnityEngine.AudioClip Audioladowanie;
	public UnityEngine.AudioClip AudioStrzal;
	public bool s;
	public bool d;
	public LaserZmniejsz()
	{
		// These are rates per second: charge at 0.3, glow at 1, laser line at 2.
		odliczanie = 0.3f;
		odliczanieL = 1;
		odliczanieLS = 2;
	}
	public virtual void Start()
	{
		UnityEngine.Color tempColor = laserCelow.color;
		// The aiming line starts fully transparent and shows only while Fire is fading it.
		tempColor.a = 0;
		laserCelow.color = tempColor;
	}
	public virtual void Update()
	{
		Move();
	}
	public virtual void OnBecameInvisible()
	{
		widzialny = false;
	}
	public virtual void OnBecameVisible()
	{
		widzialny = true;
	}
	public virtual void Move()
	{
		if (widzialny)
		{
			// Fire runs before OdliczanieF, so a FireB set during this frame is acted on in the
			// next frame.
			Fire();
			OdliczanieF();
			UnityEngine.Color tempColor = GlowSzk1.color;
			UnityEngine.Color tempColor2 = GlowSzk2.color;
			tempColor.a = alphaF;
			GlowSzk1.color = tempColor;
			tempColor2.a = alphaF;
			GlowSzk2.color = tempColor2;
			// kula is hidden only while strzala is false. Once a shot sets strzala, this check no
			// longer hides it.
			if (!strzala)
			if (kula.activeSelf)
			{
				kula.SetActive(false);
			};
		};
	}
	public virtual void OdliczanieF()
	{
		// When skala reaches 1, the charge reverses and the glow phase begins.
		if (!(skala < 1))
		{
			wTyl = true;
			swiatelko = true;
		}
		else if (!(skala > 0))
		{
			wTyl = false;
		};
		if (!wTyl)
		{
			skala += odliczanie * UnityEngine.Time.deltaTime;
		}
		else if (wTyl && blokada2)
		{
			// While reversed, skala falls only after blokada2 is set true at the end of the glow
			// phase. Until then it holds at 1 or above.
			skala -= odliczanie * UnityEngine.Time.deltaTime;
		};
		if (swiatelko && !wTylSwi)
		{
			blokada2 = false;
			skala2 += odliczanieL * UnityEngine.Time.deltaTime;
			alphaF = UnityEngine.Mathf.Lerp(0, 1, skala2);
			// d makes the charge sound start once per glow rise. It is cleared during the
			// fade-out.
			if (!d)
			{
				d = true;
				AudioS.audio.clip = Audioladowanie;
				AudioS.audio.pitch = 1;
				AudioS.audio.Play();
			};
			// A full glow sets FireB, which starts Fire, and then fades the glow back out.
			if (!(skala2 < 1))
			{
				wTylSwi = true;
				FireB = true;
			};
		};
		if (swiatelko && wTylSwi)
		{
			skala2 -= odliczanieL * UnityEngine.Time.deltaTime;
			d = false;
			alphaF = UnityEngine.Mathf.Lerp(0, 1, skala2);
			if (!(skala2 > 0))
			{
				// At zero the glow phase ends, and blokada2 lets skala count back down to 0.
				wTylSwi = false;
				swiatelko = false;
				blokada2 = true;
			};
		};
	}
	public virtual void Fire()
	{
		if (FireB)
		{
			s = false;
			skala3 += odliczanieLS * UnityEngine.Time.deltaTime;
			UnityEngine.Color tempColor = laserCelow.color;
			// Alpha is half of skala3, so the line reaches about 0.5 alpha after about 0.5 s, when
			// skala3 passes 1.
			tempColor.a = skala3 / 2;
			laserCelow.color = tempColor;
			if (!(skala3 <= 1))
			{
				FireB = false;
				skala3 = 0;
				// The fade-out starts at 0.5 alpha and drops 2 per second. fire hides below 0.4,
				// after about 0.05 s, and WylaczL clears at 0, after about 0.25 s.
				skala4 = 0.5f;
				WylaczL = true;
				strzala = true;
				kula.SetActive(true);
				kula.transform.position = laserPocz.position;
				kula.transform.localRotation = laserPocz.localRotation;
				fire.SetActive(true);
			};
		}
		else if (!FireB && WylaczL)
		{
			if (!s)
			{
				// s is cleared on every FireB frame, so the shot sound plays once per shot.
				s = true;
				AudioS.audio.clip = AudioStrzal;
				AudioS.audio.pitch = 1;
				AudioS.audio.Play();
			};
			skala4 -= odliczanieLS * UnityEngine.Time.deltaTime;
			if (!(skala4 >= 0.4f))
			if (fire.activeSelf)
			{
				fire.SetActive(false);
			};
			if (!(skala4 > 0))
			{
				WylaczL = false;
			};
			UnityEngine.Color tempColor2 = laserCelow.color;
			tempColor2.a = skala4;
			laserCelow.color = tempColor2;
		};
	}
} //LaserZmniejsz
