/*
 * When a layer-13 object enters while wlaczony is false, marks KasynoSkr as exiting and plays
 * AClip at pitch 1.4 on the audio source taken from Org in Start. Unless Org.Dopalacz is set, the
 * player objects are read from the entering object's linkDoPlay and ZaminiajPlayera reconfigures
 * them.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WylacznikUlki : MonoBehaviour
{

	public bool wlaczony = false;
	public You PalyerS;
	public GameObject Player;
	public kulka kulaS;
	public Vector3 velocityMy;
	public linkDoPlay skr;
	public KasynoS KasynoSkr;
	public GameObject ASourceB;
	public AudioClip AClip;
	
	// Use this for initialization
	public virtual void Start ()
	{
		ASourceB=Org.AsourceB;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		// wlaczony is set only once the coroutine starts, so when Dopalacz is set or linkDoPlay is
		// missing, later entries still play the sound.
		if ((other.gameObject.layer==13) && !wlaczony) {
			KasynoSkr.IsInside=false;
			KasynoSkr.Wychodze=true;
			
			ASourceB.audio.clip=AClip;
			ASourceB.audio.pitch=1.4f;
			ASourceB.audio.Play();
			
			if (!Org.Dopalacz) {
				var link = other.gameObject.GetComponent(typeof(linkDoPlay)) as linkDoPlay;
				if (link!=null) {
					this.Player=link.PlayerObj;
					PalyerS=link.PlayerSkr;
					StartCoroutine(ZaminiajPlayera());
				}
			}
		}
	}
	
	public virtual IEnumerator ZaminiajPlayera ()
	{
		wlaczony=true;
		// Disables kulka, enables the BoxCollider and sets a gravity-free, Z-frozen rigidbody with
		// zeroed z rotation. It then tweens the camera holder to local y 0 over 2 seconds and
		// re-enables PalyerS after 0.05 seconds.
		if (!PalyerS.WrakiecieJest) {
			kulaS=this.Player.GetComponent(typeof(kulka)) as kulka;
			kulaS.enabled=false;
			var box = this.Player.GetComponent(typeof(BoxCollider)) as BoxCollider;
			box.enabled=true;
			PalyerS.KulkaObj.SetActive(false);
			Org.wKasynie=false;
			this.Player.rigidbody.constraints=RigidbodyConstraints.FreezePositionZ| RigidbodyConstraints.FreezeRotation;
			this.Player.rigidbody.useGravity=false;
			this.Player.rigidbody.angularDrag=0.05f;
			this.Player.rigidbody.drag=0f;
			var katy = this.Player.transform.localEulerAngles;
			katy.z=0;
			this.Player.transform.localEulerAngles=katy;
			PalyerS.KontLudekObg.SetActive(true);
			var kamHolder = PalyerS.KamHolder0;
			var args = new Hashtable();
			args.Add("y",0);
			args.Add("islocal",true);
			args.Add("time",2);
			args.Add("easetype","easeInOutCubic");
			iTween.MoveTo(kamHolder,args);
			yield return new WaitForSeconds(0.05f);
			PalyerS.enabled=true;
		}
	}
}
