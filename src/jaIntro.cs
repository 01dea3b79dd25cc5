/*
 * Runs the intro character. On start it shows the head chosen in Org. Spamuj then hands control to
 * a spawned player.
 */
using UnityEngine;

public class jaIntro : MonoBehaviour {
	public Org OrgS;
	public Transform Spawner;
	public GameObject Player;
	public GameObject Touchh;
	public TouchNew TouchNeww;
	public GameObject ja;
	public SmoothFollow kamH;
	public GameObject Glowa_stand;
	public GameObject Glowa_kot;
	public GameObject Glowa_afro;
	public GameObject Glowa_punk;
	public GameObject Glowa_zajac;
	// Use this for initialization
	void Start () {
		WybrGlowy();
	}
	/// <summary>
	/// The first true flag wins, in the order Standard, Afro, Punk, Zajac, Kot; if no flag is set,
	/// every head keeps its current active state.
	/// </summary>
	public void WybrGlowy () {
		if(OrgS.Glowa_Standard){
			Glowa_stand.SetActive(true);
			Glowa_kot.SetActive(false);
			Glowa_afro.SetActive(false);
			Glowa_punk.SetActive(false);
			Glowa_zajac.SetActive(false);
			
		}
		else if(OrgS.Glowa_Afro){
			Glowa_stand.SetActive(false);
			Glowa_kot.SetActive(false);
			Glowa_afro.SetActive(true);
			Glowa_punk.SetActive(false);
			Glowa_zajac.SetActive(false);
			
		}
		else if(OrgS.Glowa_Punk){
			Glowa_stand.SetActive(false);
			Glowa_kot.SetActive(false);
			Glowa_afro.SetActive(false);
			Glowa_punk.SetActive(true);
			Glowa_zajac.SetActive(false);
			
		}
		else if(OrgS.Glowa_Zajac){
			Glowa_stand.SetActive(false);
			Glowa_kot.SetActive(false);
			Glowa_afro.SetActive(false);
			Glowa_punk.SetActive(false);
			Glowa_zajac.SetActive(true);
			
		}
		else if(OrgS.Glowa_Kot){
			Glowa_stand.SetActive(false);
			Glowa_kot.SetActive(true);
			Glowa_afro.SetActive(false);
			Glowa_punk.SetActive(false);
			Glowa_zajac.SetActive(false);
			
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Setting Org.intro lets enemies such as the helicopter start acting. The new player is wired
	/// into Org, the touch input and the camera before the intro figure is hidden.
	/// </summary>
	public void Spamuj () {
		Org.intro=true;
		GameObject gracz=((GameObject)Instantiate(Player,Spawner.position,Spawner.rotation));
		Touchh.SetActive(true);
		OrgS.PlayerInG=gracz.transform;
		OrgS.PlayerWgrze=gracz;
		TouchNeww.Player=gracz.GetComponent<You>();
		kamH.targetTrans=gracz.transform;
		ja.SetActive(false);
	}
}
