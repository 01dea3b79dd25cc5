/*
 * Destroys its own GameObject time seconds after it starts.
 */
using UnityEngine;
using System.Collections;

public class kill : MonoBehaviour {
	public float time=2;
	public IEnumerator Start () {
		yield return new WaitForSeconds(time);
		Destroy(this.gameObject);
	}
	public void Update()
    {
        
    }
}
