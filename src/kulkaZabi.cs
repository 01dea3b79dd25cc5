/*
 * When a layer-13 trigger touches it, this sends that object a Dostalem message carrying this
 * object, then deactivates itself so it fires once.
 */
using UnityEngine;

[System.Serializable]
public class kulkaZabi : MonoBehaviour {
	
	public GameObject empty;

	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter (Collider other) {
		if(other.gameObject.layer == 13)
		{
			other.gameObject.SendMessage("Dostalem", gameObject);
			Dostalem();
		}
	}
	
	void Dostalem()
	{
		gameObject.SetActive(false);
	}
}
