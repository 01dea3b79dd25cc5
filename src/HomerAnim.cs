/*
 * Relays animation events from the animated model to the homer object by SendMessage, calling the
 * method of the same name there.
 */
using UnityEngine;

public class HomerAnim : MonoBehaviour 
{

		public GameObject homer;

		// Use this for initialization
		void Start () 
		{
		
		}
	
		// Update is called once per frame
		void Update () 
		{
		
		}

		void CheckTv()
		{
				homer.SendMessage("Check");
		}

		void Grab()
		{
				homer.SendMessage("Grab");
		}

		void Throw()
		{
				homer.SendMessage("Throw");
		}

		void Koniec()
		{
				homer.SendMessage("Koniec");
		}
}
