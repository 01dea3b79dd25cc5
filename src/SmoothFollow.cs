/*
 * Moves the camera holder after targetTrans each frame, damped: damp for the sideways move, dampHigh
 * for the height. The holder keeps its own depth.
 */
using UnityEngine;

[System.Serializable]
public class SmoothFollow : MonoBehaviour {
	public Transform targetTrans;
	public float damp = 2;
	public float dampHigh = 1;

	public virtual void LateUpdate (){
		if(targetTrans==null) return;
		Vector3 poz = transform.position;
		poz.x = Mathf.Lerp(poz.x, targetTrans.position.x, damp * Time.deltaTime);
		poz.y = Mathf.Lerp(poz.y, targetTrans.position.y, dampHigh * Time.deltaTime);
		transform.position = poz;
	}
}
