/*
 * A set of breakable pieces. Awake notes where each piece starts; reset puts them back as they
 * started, at rest. Rozbity (sent with a position) brings the set to that position and bursts its
 * pieces out from there.
 */
using UnityEngine;

[System.Serializable]
public class Cos : MonoBehaviour {
	public bool reset;
	public GameObject[] Obj;
	public float moc = 500;
	public Vector3[] pozPocz;
	public Vector3[] pozPoczR;

	public virtual void Awake (){
		pozPocz = new Vector3[Obj.Length];
		pozPoczR = new Vector3[Obj.Length];
		for(int i=0; i<=Obj.Length-1; i++){pozPocz[i]=Obj[i].transform.localPosition;
			pozPoczR[i]=Obj[i].transform.localEulerAngles;}
	}

	public virtual void Update (){
		if(reset==true){
			reset = false;
			Ustaw(true);
		}
	}

	public virtual void Ustaw (bool stoi){
		for(int i=0; i<=Obj.Length-1; i++){Obj[i].transform.localPosition=pozPocz[i];
			Obj[i].transform.localEulerAngles=pozPoczR[i];
			Obj[i].SetActive(true);
			Obj[i].rigidbody.velocity=Vector3.zero;
			Obj[i].rigidbody.isKinematic=stoi;}
	}

	public virtual void Rozbity (Vector3 poz){
		transform.position = poz;
		Ustaw(false);
		for(int i=0; i<=Obj.Length-1; i++) Obj[i].rigidbody.AddExplosionForce(moc,poz,6,1);
	}
}
