/*
 * Empty component; Start and Update do nothing.
 */
using UnityEngine;

public class Kolizje : MonoBehaviour
{


		void Start () 
		{
		
		}
	
		void Update () 
		{
		
		}
}
