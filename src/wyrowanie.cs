using UnityEngine;

public class wyrowanie : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}

	public void Zero() {

		float fost = -140;
		Vector3 bnri = transform.localEulerAngles;
		
		bnri.z = fost;
		transform.localEulerAngles = bnri;

}

	public void Jeden() {

		float fost = -90;
		Vector3 bnri = transform.localEulerAngles;
		
		bnri.z = fost;
		transform.localEulerAngles = bnri; }

	public void Dwa() {

		float fost = -45;
		Vector3 bnri = transform.localEulerAngles;
		
		bnri.z = fost;
		transform.localEulerAngles = bnri; }

	public void Trzy() {

		float fost = 45;
		Vector3 bnri = transform.localEulerAngles;
		bnri.z = fost;
		transform.localEulerAngles = bnri; }

	public void Cztery() {

		float fost = 0;
		Vector3 bnri = transform.localEulerAngles;
		
		bnri.z = fost;
		transform.localEulerAngles = bnri; }
}
