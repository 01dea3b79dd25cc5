/*
 * Reads what Save wrote to PlayerPrefs. A bool is kept as 1 or 0, a bool array as a string of 1s
 * and 0s; LoadBoolArray gives null for a key never saved.
 */
using UnityEngine;

public class Load {
	public static float LoadFloat (string klucz){
		return PlayerPrefs.GetFloat(klucz);
	}

	public static int LoadInt (string klucz){
		return PlayerPrefs.GetInt(klucz);
	}

	public static bool LoadBool (string klucz){
		return PlayerPrefs.GetInt(klucz) == 1;
	}

	public static bool[] LoadBoolArray (string klucz){
		if(!PlayerPrefs.HasKey(klucz)) return null;
		string s = PlayerPrefs.GetString(klucz);
		bool[] tab = new bool[s.Length];
		for(int i=0; i<=s.Length-1; i++) tab[i] = s[i]=='1';
		return tab;
	}
}
