/// <summary>
/// Prepares a sprite object when it starts: Rzeton is shown and the GlowZar and Zarowa objects are
/// hidden, then Life4 runs, which is empty here. The colors, audio clips, audio sources and
/// particle reference are only stored, and no code shown reads them.
/// </summary>
[System.Serializable]
public class KulkaRozp : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject Glow;
	public tk2dSprite GlowS;
	public UnityEngine.GameObject GlowZar;
	public tk2dSprite GlowZarS;
	public UnityEngine.GameObject Rzeton;
	public tk2dSprite RzetonS;
	public UnityEngine.GameObject Zarowa;
	public tk2dSprite ZarowaS;
	public UnityEngine.Color Color1;
	public UnityEngine.Color Color2;
	public UnityEngine.Color Color3;
	public UnityEngine.Color Color4;
	public UnityEngine.GameObject[] Asource;
	public UnityEngine.AudioClip bach1Audi1;
	public UnityEngine.AudioClip bach1Audi2;
	public UnityEngine.AudioClip bach1Audi3;
	public UnityEngine.AudioClip bach1Audi4;
	public UnityEngine.GameObject Partikle1;
	public float life;
	public KulkaRozp()
	{
		// Unity serializes this public field, so a value set in the Inspector replaces this
		// default of 3.
		life = 3;
	}
	public virtual void Start()
	{
		GlowZar.SetActive(false);
		Rzeton.SetActive(true);
		Zarowa.SetActive(false);
		// Life4 runs last in Start, after the three objects are set to their visibility.
		Life4();
	}
	public virtual void Life4()
	{
	}
	public virtual void Update()
	{
	}
} //KulkaRozp
