/*
 * Shakes a camera container with iTween and returns it to its local origin. iTween calls ProstY
 * and NaKoniec by name, so renaming them breaks the shakes. szaking is true during Shake2 and
 * Shake3, and while it is true popraw does not move the container.
 */
using UnityEngine;
using System.Collections;

public class kontenerKam : MonoBehaviour {
	public bool szaking;
	public bool poprawiam;
	public Transform trans;
	// Use this for initialization
	void Start () {
		trans=this.gameObject.transform;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void popraw () {
		poprawiam=true;
		if(szaking==false){
			iTween.MoveTo(this.gameObject,new Hashtable{{"x",0},{"y",0},{"time",1},{"islocal",true},{"easetype","easeOutElastic"}});
		}
	}
	public void Shake1 () {
		iTween.ShakePosition(this.gameObject,new Hashtable{{"x",0.01f},{"y",0.01f},{"islocal",true},{"time",0.4f},{"easetype","easeInQuad"},{"oncomplete","NaKoniec"},{"onupdate","ProstY"}});
	}
	public IEnumerator Shake2 () {
		szaking=true;
		iTween.ShakePosition(this.gameObject,new Hashtable{{"x",0.02f},{"y",0.02f},{"z",0.02f},{"islocal",true},{"time",1},{"easetype","easeInQuad"},{"oncomplete","NaKoniec"}});
		yield return new WaitForSeconds(0.7f);
		szaking=false;
	}
	/// <summary>
	/// The 2 s wait matches the shake time, so szaking clears when the shake ends; in Shake2 it
	/// clears at 0.7 s, before the 1 s shake finishes.
	/// </summary>
	public IEnumerator Shake3 () {
		szaking=true;
		iTween.ShakePosition(this.gameObject,new Hashtable{{"amount",new Vector3(0.15f,0f,0f)},{"islocal",true},{"time",2},{"orienttopath",true},{"onupdate","ProstY"},{"oncomplete","NaKoniec"}});
		yield return new WaitForSeconds(2);
		szaking=false;
	}
	/// <summary>
	/// Runs on each shake update and zeroes local y and z, so only the x shake is visible.
	/// </summary>
	public void ProstY () {
		Vector3 temPos=trans.localPosition;
		temPos.y=0;
		trans.localPosition=temPos;
		temPos=trans.localPosition;
		temPos.z=0;
		trans.localPosition=temPos;
	}
	public void NaKoniec () {
		Vector3 temPos=trans.localPosition;
		temPos.y=0;
		trans.localPosition=temPos;
		temPos=trans.localPosition;
		temPos.x=0;
		trans.localPosition=temPos;
		temPos=trans.localPosition;
		temPos.z=0;
		trans.localPosition=temPos;
	}
	
}
