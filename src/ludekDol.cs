using UnityEngine;

[System.Serializable]
public class ludekDol : MonoBehaviour {

	public Animator anim;
	public bool a1;
	public bool a2;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	anim.SetBool("a1", a1);
	anim.SetBool("a2", a2);
	}
	
	void A1()
	{
		a1 = true;
	}
	
	void A2()
	{
		a2 = true;
	}
}
