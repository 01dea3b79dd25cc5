using UnityEngine;

[System.Serializable]
public class TwiterKont : MonoBehaviour
{

	public Store storeS;
	
	// Use this for initialization
	public virtual void Start ()
	{
		var isTrue = true;
		if ((storeS.KliknietyTwiter==isTrue)&&(gameObject.activeSelf==isTrue)) {
			gameObject.SetActive(false);
		}
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	}
}
