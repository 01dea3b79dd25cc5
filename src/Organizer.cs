/*
 * Shares the static spawn point, player position and death and pickup flags; Start publishes the
 * inspector-assigned spawn.
 */
using UnityEngine;

public class Organizer : MonoBehaviour {

	public static Transform SpawnPosition;
	
	public Transform pozycjaSpawnu;

	public static Vector3 XYPlayer;
	
	public static bool zabityLudek;
	
	public static bool zebranyMoneta;
	
	void Start () {
		SpawnPosition = pozycjaSpawnu;
	}
}
