/// <summary>
/// Picks which visual set a rocket shows when it starts. When Rakieta2 is false, every Fioletowa
/// object is deactivated. Otherwise every Zielona object is deactivated, and the other set keeps
/// its current state.
/// </summary>
[System.Serializable]
public class MyRakiet : UnityEngine.MonoBehaviour {
	public bool Rakieta2;
	public UnityEngine.GameObject[] Zielona;
	public UnityEngine.GameObject[] Fioletowa;
	public virtual void Start()
	{
		int index;
		if (!Rakieta2)
		{
			index = 0;
			int lastFioletowa = Fioletowa.Length - 1;
			for (; index <= lastFioletowa; ++index)
			{
				Fioletowa[index].SetActive(false);
			}
		}
		else
		{
			index = 0;
			int lastZielona = Zielona.Length - 1;
			for (; index <= lastZielona; ++index)
			{
				Zielona[index].SetActive(false);
			}
		};
	}
	public virtual void Update()
	{
	}
} //MyRakiet
