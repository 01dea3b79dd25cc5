/*
 * When it touches a layer 13 object, it sends that object the "RF" message and deactivates itself.
 */
using UnityEngine;
[System.Serializable]
public class rakietaF : MonoBehaviour {
	
public virtual void Start()  {
}

public virtual void Update()  {
}

public virtual void OnTriggerEnter(Collider other)  {
if(other.gameObject.layer == 13) {
other.gameObject.SendMessage("RF");
gameObject.SetActive(false);
}
}
}
