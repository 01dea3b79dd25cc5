/*
 * Spins the object around its z axis at speed degrees per second, but only while a renderer on it
 * is visible to some camera.
 */
using UnityEngine;
[System.Serializable]
public class rotacja : MonoBehaviour {
public bool widoczny;
public float speed = 1;
public Transform trans;

public virtual void Start()  {
trans = gameObject.transform;
}

public virtual void Update()  {
if(widoczny) trans.Rotate(0,0,speed * Time.deltaTime);
}

public virtual void OnBecameVisible()  {
widoczny = true;
}

public virtual void OnBecameInvisible()  {
widoczny = false;
}
}
