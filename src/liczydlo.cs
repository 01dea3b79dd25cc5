/*
 * Adds one to orgS.pietro when a layer-13 or layer-20 object enters, deactivating itself so each
 * trigger counts once.
 */
using UnityEngine;

[System.Serializable]
public class liczydlo : MonoBehaviour {
	
	public Org orgS;
	public bool podlogaDotknieta;

	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnTriggerEnter (Collider other) 
	{
		if(other.gameObject.layer == 13 || other.gameObject.layer == 20)
		{
			gameObject.SetActive(false);
			orgS.pietro = orgS.pietro +1;
		}
	}
}
