using UnityEngine;

public class idAchiv : MonoBehaviour {
	public UILabel tytul;
	public UILabel Opis;
	public GameObject Puhar;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
