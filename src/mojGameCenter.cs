/*
 * Holds an inspector reference to an Achiv component and nothing else.
 */
using UnityEngine;

[System.Serializable]
public class mojGameCenter : MonoBehaviour {

	public Achiv AchivSkr;
	
}
