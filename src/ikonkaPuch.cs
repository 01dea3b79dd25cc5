using UnityEngine;

public class ikonkaPuch : MonoBehaviour {
	public GameObject ikoObj;
	// Use this for initialization
	void Start () {
		
	}
	
	public void dalej()
	{
		ikoObj.SetActive(true);
	}
	
	
}
