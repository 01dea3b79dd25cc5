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
		odliczanie = 0.3f;
		odliczanieL = 1;
		odliczanieLS = 2;
	}
	public virtual void Start()
	{
		int alpha = 0;
		UnityEngine.Color tempColor = laserCelow.color;
		float newAlpha;
		tempColor.a = (newAlpha = alpha);
		UnityEngine.Color newColor;
		laserCelow.color = (newColor = tempColor);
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
			Fire();
			OdliczanieF();
			float alpha = alphaF;
			UnityEngine.Color tempColor = GlowSzk1.color;
			UnityEngine.Color tempColor2 = GlowSzk2.color;
			float newAlpha;
			tempColor.a = (newAlpha = alpha);
			UnityEngine.Color newColor;
			GlowSzk1.color = (newColor = tempColor);
			float alpha2 = alphaF;
			float newAlpha2;
			tempColor2.a = (newAlpha2 = alpha2);
			UnityEngine.Color newColor2;
			GlowSzk2.color = (newColor2 = tempColor2);
			if (!strzala)
			if (kula.activeSelf)
			{
				kula.SetActive(false);
			};
		};
	}
	public virtual void OdliczanieF()
	{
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
			skala -= odliczanie * UnityEngine.Time.deltaTime;
		};
		if (swiatelko && !wTylSwi)
		{
			blokada2 = false;
			skala2 += odliczanieL * UnityEngine.Time.deltaTime;
			alphaF = UnityEngine.Mathf.Lerp(0, 1, skala2);
			if (!d)
			{
				d = true;
				AudioS.audio.clip = Audioladowanie;
				AudioS.audio.pitch = 1;
				AudioS.audio.Play();
			};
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
				wTylSwi = false;
				swiatelko = false;
				blokada2 = true;
			};
		};
	}
	public virtual void Fire()
	{
		float alpha = default(float);
		UnityEngine.Color tempColor = default(UnityEngine.Color);
		if (FireB)
		{
			s = false;
			skala3 += odliczanieLS * UnityEngine.Time.deltaTime;
			alpha = skala3 / 2;
			tempColor = laserCelow.color;
			float newAlpha;
			tempColor.a = (newAlpha = alpha);
			UnityEngine.Color newColor;
			laserCelow.color = (newColor = tempColor);
			if (!(skala3 <= 1))
			{
				FireB = false;
				skala3 = 0;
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
			float alpha2 = skala4;
			UnityEngine.Color tempColor2 = laserCelow.color;
			float newAlpha2;
			tempColor2.a = (newAlpha2 = alpha2);
			UnityEngine.Color newColor2;
			laserCelow.color = (newColor2 = tempColor2);
		};
	}
} //LaserZmniejsz
