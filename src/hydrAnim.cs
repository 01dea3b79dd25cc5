using UnityEngine;

public class hydrAnim : MonoBehaviour {
	public GameObject ObjAnim;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void FontannaStart()
	{
		
		ObjAnim.SendMessage("FontannaStart");
	}
	public void ufohit()
	{
		
		ObjAnim.SendMessage("ufohit");
	}
}
