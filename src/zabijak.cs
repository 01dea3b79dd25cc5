using UnityEngine;

public class zabijak : MonoBehaviour {


public GameObject matka;

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
	
	public void Dostalem() {
	matka.SendMessage("Dostalem");
	}

	public void OnTriggerEnter(Collider other) {
	

		if (other.gameObject.layer == 13)
		{
			other.gameObject.SendMessage("Dostalem", matka);

		}
	}
	
}
