/*
 * Sets this object's local z rotation to one of five fixed angles, one public method per angle,
 * and leaves the x and y angles unchanged.
 */
using UnityEngine;

public class wyrowanie : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}

	public void Zero() {

		// The Euler angles are copied into a local Vector3 first, because C# does not allow
		// assigning one field of a struct returned by a property.
		Vector3 obrot = transform.localEulerAngles;
		
		obrot.z = -140;
		transform.localEulerAngles = obrot;

}

	public void Jeden() {

		Vector3 obrot = transform.localEulerAngles;
		
		obrot.z = -90;
		transform.localEulerAngles = obrot; }

	public void Dwa() {

		Vector3 obrot = transform.localEulerAngles;
		
		obrot.z = -45;
		transform.localEulerAngles = obrot; }

	public void Trzy() {

		Vector3 obrot = transform.localEulerAngles;
		obrot.z = 45;
		transform.localEulerAngles = obrot; }

	public void Cztery() {

		Vector3 obrot = transform.localEulerAngles;
		
		obrot.z = 0;
		transform.localEulerAngles = obrot; }
}
