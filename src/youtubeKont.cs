using UnityEngine;

public class youtubeKont : MonoBehaviour {

	public Store storeS;

	// Use this for initialization
	public void Start () {
	        if (storeS.kliknietyYoutube == true && gameObject.activeSelf == true)
			gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
}
