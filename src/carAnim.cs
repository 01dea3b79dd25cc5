/*
 * Passes HydrantHit and BoomCar on to obsAnim as messages with the same names. CarRozwalony shows
 * carRozw by turning on its renderer.
 */
using System;
using UnityEngine;

[Serializable]
public class carAnim : MonoBehaviour
{
	public GameObject obsAnim;

	public GameObject carRozw;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void HydrantHit()
	{
		obsAnim.SendMessage("HydrantHit");
	}

	public virtual void CarRozwalony()
	{
		carRozw.renderer.enabled = true;
	}

	public virtual void BoomCar()
	{
		obsAnim.SendMessage("BoomCar");
	}
}
