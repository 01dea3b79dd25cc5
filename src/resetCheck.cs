/*
 * Reactivates every object in kolcki whenever Org.Reset is set. The reset flag and the 0.5 s wait
 * stop this from repeating every frame.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class resetCheck : MonoBehaviour {
public GameObject[] kolcki;
public bool reset;
	
public virtual void Start()  {
}

public virtual void Update()  {
StartCoroutine(Resetowanie());
}

public virtual IEnumerator Resetowanie()  {
if(!reset && Org.Reset) {
reset = true;
for ( var x = 0; x <= kolcki.Length - 1; x++)kolcki[x].SetActive(true);
yield return new WaitForSeconds(0.5f);
reset = false;
}
}
}
