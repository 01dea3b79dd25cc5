using UnityEngine;

public class zgniatacz : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
	
	public void OnTriggerEnter(Collider other) {
	
		if (other.gameObject.tag == "Enemy")
		{
		}
	}
	
}
