/*
 * Fires Kulka from the dok position with a shot sound and moves transK along its local x each
 * frame until transK leaves the band from x = -3 to x = 3, where Kulka is hidden again. When a
 * collider on layer 10 enters the trigger, the object spawns bomba at its own pose, deactivates
 * itself and shows the next HitBonus entry.
 */
using UnityEngine;

[System.Serializable]
public class StrzalK : MonoBehaviour
{

	public GameObject Kulka;
	public Transform transK;
	public Transform dok;
	public bool move = false;
	public float speed = 2f;
	public GameObject ASource;
	public AudioClip AStrzal;
	public GameObject bomba;
	public GameObject[] HitBonus;
	
	// Use this for initialization
	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if (move) {
			Lec();
		}
	}
	
	public virtual void Strzal ()
	{
		Kulka.SetActive(true);
		Kulka.transform.position=dok.position;
		move=true;
		
		ASource.audio.clip=AStrzal;
		ASource.audio.pitch=1f;
		ASource.audio.Play();
	}
	
	public virtual void Lec ()
	{
		transK.Translate((-speed)*Time.deltaTime,0f,0f,Space.Self);
		if (transK.position.x>3) {
			move=false;
			Kulka.SetActive(false);
		} else if (transK.position.x<(-3)) {
			move=false;
			Kulka.SetActive(false);
		}
	}
	
	public virtual void Dostalem ()
	{
		Instantiate(this.bomba, transform.position, transform.rotation);
		gameObject.SetActive(false);
		WypuBonus();
	}
	
	public virtual void WypuBonus ()
	{
		// Org.hitBonusId steps 0, 1, 2 and then wraps to 0, so HitBonus needs at least three
		// entries.
		if (Org.hitBonusId<=1) {
			Org.hitBonusId++;
		} else {
			Org.hitBonusId=0;
		}
		Org.hiyPolic++;
		HitBonus[Org.hitBonusId].SetActive(true);
		HitBonus[Org.hitBonusId].SendMessage("D",transform.position);
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.layer==10) {
			Dostalem();
		}
	}
}
