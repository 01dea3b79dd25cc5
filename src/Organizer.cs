/*
 * Shares the static spawn point, player position and death and pickup flags; Start publishes the
 * inspector-assigned spawn.
 */
using UnityEngine;

public partial class Organizer : MonoBehaviour {

	public Transform pozycjaSpawnu;

	void Start () {
		SpawnPosition = pozycjaSpawnu;
	}
}
