using UnityEngine;

public class zabijakBaba : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
	
	public void OnTriggerEnter(Collider other) {
	

		if (other.gameObject.layer == 13)
		{
			other.gameObject.SendMessage("TrzepBabci");

		}
	}
	
}
