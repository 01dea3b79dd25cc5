/*
 * Pins the object at its starting local position by rewriting that position every physics step.
 */
using UnityEngine;

[System.Serializable]
public class lokalpozycja : MonoBehaviour {
	
	public Vector3 mojalokalPoz;

	void Start () {
		mojalokalPoz = gameObject.transform.localPosition;
	}
	
	 void FixedUpdate () {
		gameObject.transform.localPosition = mojalokalPoz;
	}
}
