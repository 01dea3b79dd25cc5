/*
 * Gives Animator layer 1 a weight of 0.3 for the first four seconds, then sets it to zero.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class roboWychodzacy : MonoBehaviour {
public Animator anim;
public float skala;
	
public virtual IEnumerator Start()  {
anim.SetLayerWeight(1,0.3f);
yield return new WaitForSeconds(4);
anim.SetLayerWeight(1,0);
}

public virtual void Update()  {
}
}
