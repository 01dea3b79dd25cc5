/*
 * Tracks up to five enemy transforms inside this trigger and aims GunHolder at the one nearest the
 * player, or at celEmpty when there is no target. Each frame, GunHolder's forward axis is slerped
 * toward the direction from the target to GunHolder, with z flattened to 0.
 */
using UnityEngine;

[System.Serializable]
public class Widok : MonoBehaviour
{

	public Transform[] wrogowie;
	public float odl = 1000000f;
	public int odlId = 100;
	public Transform target;
	public Transform Player;
	public Transform GunHolder;
	public Transform celEmpty;
	public Transform celForCel;
	
	// Use this for initialization
	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if (target==null) {
			celForCel=celEmpty;
		} else {
			celForCel=target;
		}
		var kierunek = GunHolder.position-celForCel.position;
		kierunek.z=0;
		var obrot = Quaternion.LookRotation(kierunek,new Vector3(0,0,1));
		GunHolder.rotation=Quaternion.Slerp(GunHolder.rotation,obrot,(Time.deltaTime*70f));
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag=="Enemy") {
			var i = 0;
			// The enemy goes into the first empty slot. If all five are full it is not stored, but
			// the nearest-enemy search still runs.
			for (; i<=4; ++i) {
				if (wrogowie[i]==null) {
					wrogowie[i]=other.gameObject.transform;
					break;
				}
			}
			i=0;
			for (; i<=4; ++i) {
				if (wrogowie[i]!=null) {
					var dist = Vector3.Distance(wrogowie[i].position,this.Player.position);
					if (odl>dist) {
						odl=dist;
						odlId=i;
					}
				}
			}
			// odl and odlId are scratch values reset after each search; 100 means no candidate was
			// found.
			odl=1000000f;
			if (odlId!=100) {
				target=wrogowie[odlId];
			} else {
				target=null;
			}
			odlId=100;
		}
	}
	
	public virtual void OnTriggerExit (Collider other)
	{
		if (other.gameObject.tag=="Enemy") {
			var pusteMiejsca = 0;
			var i = 0;
			for (; i<=4; ++i) {
				if (wrogowie[i]==other.gameObject.transform) {
					wrogowie[i]=null;
					break;
				}
			}
			i=0;
			for (; i<=4; ++i) {
				if (wrogowie[i]==null) {
					pusteMiejsca++;
				} else {
					var dist = Vector3.Distance(wrogowie[i].position,this.Player.position);
					if (odl>dist) {
						odl=dist;
						odlId=i;
					}
				}
			}
			// With five empty slots the target clears. If the leaving enemy was the target, the
			// nearest remaining enemy takes over; otherwise the target stays.
			if (pusteMiejsca==5) {
				target=null;
			} else if (target==other.gameObject.transform) {
				target=wrogowie[odlId];
			}
			odl=1000000f;
			odlId=100;
		}
	}
}
