/*
 * Reads the saved "language" preference into an index from 1 to 3, and the left and right handlers
 * step that index with wraparound and save the matching string back to PlayerPrefs.
 */
using UnityEngine;
public class Choose_language : MonoBehaviour {
	public GameObject[] btn;
	public GameObject[] check;
	public GameObject pn_chooselanguage;
	private int _language;
	void Awake(){
		// A missing or unrecognised value leaves _language at 0, so a first right step gives 1
		// (english) and a first left step wraps to 3.
		switch (PlayerPrefs.GetString ("language")) {
		case "english":
			_language = 1;
			break;
		case "japan":
			_language = 2;
			break;
		case "vietnam":
			_language = 3;
			break;
		}
	}
	public void back(){
		pn_chooselanguage.SetActive (false);
	}
	public void Choose_LanguageLeft(){
		_language--;
		// Wraps around: from 1, a left step gives 0, which becomes 3.
		if (_language < 1) {
			_language = 3;
		}
		switch (_language) {
		case 1: 
			PlayerPrefs.SetString ("language", "english");
			break;
		case 2: 
			PlayerPrefs.SetString ("language", "japan");
			break;
		case 3: 
			PlayerPrefs.SetString ("language", "vietnam");
			break;
		}
	}
	public void Choose_LanguageRight(){
		_language++;
		// From 3, a right step gives 4, which wraps to 1.
		if (_language > 3) {
			_language = 1;
		}
		switch (_language) {
		case 1: 
			PlayerPrefs.SetString ("language", "english");
			break;
		case 2: 
			PlayerPrefs.SetString ("language", "japan");
			break;
		case 3: 
			PlayerPrefs.SetString ("language", "vietnam");
			break;
		}
	}

}
