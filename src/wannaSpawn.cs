using System;
using UnityEngine;

[Serializable]
public class wannaSpawn : MonoBehaviour
{
	public GameObject obiket;
	
	public GameObject obiektSpam;
	
	public Vector3 pozPoczatek;
	
	public Vector3 pozRot;
	
	public bool nowyZrob;
	
	public virtual void  Start ()
	{
	}
	
	public virtual void  Update ()
	{
	}
	
	public virtual void  Reset ()
	{
		bool hm;
		hm = true;
		if (obiket == null)
		{
			obiket = (GameObject) GameObject.Instantiate(obiektSpam, transform.position, transform.rotation);
			pozPoczatek = obiket.transform.localPosition;
			pozRot = obiket.transform.localEulerAngles;
		}
		else
		{
			if ((obiket != null) && ((nowyZrob == hm) && ((obiket.rigidbody != null) && ! obiket.rigidbody.isKinematic)))
			{
				obiket.SetActive(true);
				obiket.transform.position = transform.position;
				float tempVar_0;
				Vector3 tempVar_1;
				Vector3 temp_vector_0;
				tempVar_0 = UnityEngine.Random.Range(- 1.3f, 0.9f);
				temp_vector_0 = obiket.transform.position;
				temp_vector_0.x = tempVar_0;
				tempVar_1 = temp_vector_0;
				obiket.transform.position = tempVar_1;
				obiket.transform.rotation = transform.rotation;
				obiket.rigidbody.velocity = Vector3.zero;
				obiket.rigidbody.angularVelocity = Vector3.zero;
			}
		}
	}
	
	public virtual void  Wylacz ()
	{
		bool zmzxc;
		zmzxc = true;
		if (obiket != null)
		{
			if (! obiket.rigidbody.isKinematic)
			{
				obiket.SetActive(false);
				nowyZrob = true;
			}
			else
			{
				if (obiket.rigidbody.isKinematic == zmzxc)
				{
					obiket = null;
					nowyZrob = false;
				}
			}
		}
	}
	
}
