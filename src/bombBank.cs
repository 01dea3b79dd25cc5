/*
 * Awake records each Obj piece's local pose so Reset can restore it and make the pieces kinematic
 * again. When start is raised, Move shows the first effect, waits 0.3 s, shakes the camera, plays
 * Abomm, shows the second effect, sends Rozbity with cel's position to skr and releases each
 * piece.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bombBank : MonoBehaviour {
	public bool start;
	public GameObject[] Obj;
	public GameObject[] objPart;
	public Transform cel;
	public GameObject skr;
	public GameObject kam;
	public GameObject CamHGlob;
	public AudioClip Abomm;
	public GameObject ASurce2;
	public Vector3[] pozPocz;
	public Vector3[] pozPoczR;




	public virtual void Awake (){
		pozPocz = new Vector3[Obj.Length];
		pozPoczR = new Vector3[Obj.Length];
		for(int i=0; i<=Obj.Length-1; i++){pozPocz[i]=Obj[i].transform.localPosition;
			pozPoczR[i]=Obj[i].transform.localEulerAngles;}
	}

	public virtual void Start (){
	
	}

	public virtual void Update (){
		// start is cleared first, so later per-frame coroutines skip the sequence.
		StartCoroutine(Move());
	
	}

	public virtual void Reset (){
		for(int i=0; i<=Obj.Length-1; i++){Obj[i].transform.localPosition=pozPocz[i];
			Obj[i].transform.localEulerAngles=pozPoczR[i];
			Obj[i].rigidbody.isKinematic=true;}
		objPart[0].SetActive(false);
		objPart[1].SetActive(false);
}

	public virtual IEnumerator Move (){
		if(start==true){
			start = false;
			objPart[0].SetActive(true);
			yield return new WaitForSeconds(0.3f);
			CamHGlob.SendMessage("Shake1");

			ASurce2.audio.clip=Abomm;
			ASurce2.audio.pitch=1;
			ASurce2.audio.Play();

			objPart[1].SetActive(true);
			skr.SendMessage("Rozbity", cel.position);
			// Per piece, physics turns on in the loop body and the force of 500 with radius 6
			// follows in the increment step.
			for(int i=0; i<=Obj.Length-1; Obj[i].rigidbody.AddExplosionForce(500f,transform.position,6,1), i+=1 ) Obj[i].rigidbody.isKinematic=false;

	}
 
}
}
