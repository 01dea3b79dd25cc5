using UnityEngine;

[System.Serializable]
public class TwiterKont : MonoBehaviour
{

	public Store storeS;
	
	// Use this for initialization
	public virtual void Start ()
	{
		if (storeS.KliknietyTwiter&&gameObject.activeSelf) {
			gameObject.SetActive(false);
		}
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	}
}
