/*
 * A trigger whose GameObject name chooses what it does. Any entry not on layer 14 sets lewo for an
 * object named cL, or prawo for one named cP, and clears the other flag. With any other name it
 * does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class czujka : MonoBehaviour
{
	public babcia skrypt;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		 if (other.gameObject.layer != 14 && name == "cL")
		 {
		 skrypt.lewo = true;
		 skrypt.prawo = false;
		 }
		 else if (other.gameObject.layer != 14 && name == "cP")
		 {
		 skrypt.lewo = false;
		 skrypt.prawo = true;
		 }
	}
}
