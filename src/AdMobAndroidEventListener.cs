/*
 * Listens to the ad plugin for AndrObsluga: JestBaner when a banner has come, BylKlik when the
 * player left the game through one.
 */
using UnityEngine;

public class AdMobAndroidEventListener : MonoBehaviour {
	public bool JestBaner;
	public bool BylKlik;

	void OnEnable (){
		AdMobAndroidManager.receivedAdEvent += receivedAdEvent;
		AdMobAndroidManager.leavingApplicationEvent += leavingApplicationEvent;
	}

	void OnDisable (){
		AdMobAndroidManager.receivedAdEvent -= receivedAdEvent;
		AdMobAndroidManager.leavingApplicationEvent -= leavingApplicationEvent;
	}

	public void receivedAdEvent (){
		JestBaner = true;
	}

	public void leavingApplicationEvent (){
		BylKlik = true;
	}
}
