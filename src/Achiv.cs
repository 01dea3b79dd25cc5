/*
 * Keeps the 14 achievement titles and unlocked flags, which persist under the key AchivMent, and
 * shows one achievement popup at a time. AchivPlay sets both title labels, turns on slow motion
 * through OrgSkr and sends AnimStart to AchivObj.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Achiv : MonoBehaviour {

	public bool[] AchivMent;
	public Org OrgSkr;
	public string[] AchivTytul;
	public string[] AchivOpis;
	public bool test;
	
	public GameObject AchivObj;
	public UILabel tytulLab1;
	public UILabel tytulLab2;
	public GameObject tytulLab1Obj1;
	public GameObject tytulLab1Obj2;
	public bool wykonuje;
	
	public void Awake () {
		AchivTytul[0] = "LIKE A TIGER";
		AchivTytul[1] = "ENTER THE DRAGON";
		AchivTytul[2] = "GOLD JUMPER";
		AchivTytul[7] = "LONG WAY HOME";
		AchivTytul[3] = "DEMOLITION MASTER";
		AchivTytul[4] = "THE GAMBLING GURU";
		AchivTytul[5] = "THE GAMBLING PROBLEM";
		AchivTytul[6] = "FAST AND AGILE";
		AchivTytul[8] = "SO LUCKY";
		AchivTytul[9] = "GOOD FORTUNE";
		AchivTytul[10] = "THE BIGGEST CASINO WINNER";
		AchivTytul[13] = "DEEP FREEZE FREAK OUT";
		AchivTytul[11] = "GIANT POWER";
		AchivTytul[12] = "KLEPTOMANIAC";
		
		// When nothing is stored yet, 14 false flags are saved first, so the load below always
		// gets an array.
		if( Load.LoadBoolArray("AchivMent") == null ){
		AchivMent = new bool[14];
		Save.SaveBoolArray("AchivMent", AchivMent);
		}
		AchivMent = Load.LoadBoolArray("AchivMent");
	}
	
	public void Update () {
		
	}

	public IEnumerator AchivPlay(int id){
		
		// wykonuje blocks a second popup for two seconds; a call in that window is dropped, not
		// queued.
		if(wykonuje == false){
		tytulLab1.text = AchivTytul[id];
		tytulLab2.text = AchivTytul[id];
		
		if(Org.PozYou.x < 0){
		tytulLab1Obj1.SetActive(false);
		tytulLab1Obj2.SetActive(true);
		}else{
		tytulLab1Obj1.SetActive(true);
		tytulLab1Obj2.SetActive(false);
		}
		
		wykonuje = true;
		OrgSkr.SlowMo2 = true;
		AchivObj.SetActive(true);
		AchivObj.SendMessage("AnimStart");
		// Saves AchivMent as it stands; entry id is not set here.
		Save.SaveBoolArray("AchivMent", AchivMent);
		yield return new WaitForSeconds(2);
		wykonuje = false;
		}
	}
}
