/*
 * Writes values to PlayerPrefs for Load: a bool as 1 or 0, a bool array as a string of 1s and 0s.
 */
using UnityEngine;

public class Save {
	public static void SaveFloat (string klucz, float wart){
		PlayerPrefs.SetFloat(klucz, wart);
	}

	public static void SaveInt (string klucz, int wart){
		PlayerPrefs.SetInt(klucz, wart);
	}

	public static void SaveBool (string klucz, bool wart){
		PlayerPrefs.SetInt(klucz, wart ? 1 : 0);
	}

	public static void SaveBoolArray (string klucz, bool[] wart){
		string s = "";
		for(int i=0; i<=wart.Length-1; i++) s += wart[i] ? "1" : "0";
		PlayerPrefs.SetString(klucz, s);
	}
}
