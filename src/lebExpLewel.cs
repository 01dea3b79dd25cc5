/*
 * Copies the level, TotalAndroidCoins and TotalCoins values from Org into three labels every
 * frame, so the labels follow any change at once.
 */
using UnityEngine;

[System.Serializable]
public class lebExpLewel : MonoBehaviour {
	
	public UILabel lewelExp;
	public UILabel MMMoney;
	public UILabel TotalCoiins;
	public Org OrgS;

	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
	lewelExp.text = ("" + OrgS.YourLevel);
	MMMoney.text = ("" + OrgS.TotalAndroidCoins);
	TotalCoiins.text = (""+ OrgS.TotalCoins);
	}
}
