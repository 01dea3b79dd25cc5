/*
 * Publishes this object's position to the static Org.PozYou every frame, where the coins read it,
 * and forwards Dostalem messages to PlayerObj.
 */
using UnityEngine;

[System.Serializable]
public class linkDoPlay : MonoBehaviour {

	public GameObject PlayerObj;
	public You PlayerSkr;
	public Transform trans;
	

	void Start () 
	{
		trans = transform;
	}
	
	// Update is called once per frame
	void Update () 
	{
		Org.PozYou = trans.position;
	}
	
	void Dostalem(GameObject x)
	{
		PlayerObj.SendMessage("Dostalem", x);
	}
}
