/// <summary>
/// Scatters a set of coins from one point. Rozbij moves each coin to the given x and y, keeps its
/// own z, activates it, and resets the state on its matching moneta3 entry.
/// </summary>
[System.Serializable]
public class MMonKont1 : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject[] monetki;
	public moneta3[] moneta2S;
	public float newX;
	public float newY;
	public float skala1;
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
	public virtual void Rozbij(UnityEngine.Vector3 poz)
	{
		int last = monetki.Length - 1;
		// moneta2S is indexed by the same i, so it must hold at least as many entries as monetki.
		for (int i = 0; i <= last; ++i)
		{
			monetki[i].transform.position = new UnityEngine.Vector3(poz.x, poz.y, monetki[i].transform.position.z);
			monetki[i].SetActive(true);
			moneta2S[i].blok = false;
			moneta2S[i].a = false;
			moneta2S[i].speedo = 5;
			moneta2S[i].skala1 = 0;
			moneta2S[i].speed2 = 2;
		}
	}
} //MMonKont1
