/*
 * On Start, gives the rigidbody a one-off impulse of speed along its local x axis.
 */
using UnityEngine;
[System.Serializable]
public class sila : MonoBehaviour {
public float speed = 2;

public virtual void Start()  {
rigidbody.AddRelativeForce(new Vector3(speed , 0 , 0), ForceMode.Impulse);
}

public virtual void Update()  {
}
}
